-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_sucursalTurnero in PostgreSQL.
select clave, id_sucursal, voficina from sucursales where turnero order by clave;
