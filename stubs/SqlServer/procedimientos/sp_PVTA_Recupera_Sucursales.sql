-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_PVTA_Recupera_Sucursales in PostgreSQL.
select clave, id_sucursal from sucursales where id_empresa = @id_empresa order by clave;
