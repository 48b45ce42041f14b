-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_turnoSucursal in PostgreSQL.
select id_sucursal, turno as "Turno", modulo as "Modulo" from turnos where id_sucursal = @id_sucursal and estatus = 1 order by llamado desc;
