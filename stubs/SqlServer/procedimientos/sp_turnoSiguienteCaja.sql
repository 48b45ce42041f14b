-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_turnoSiguienteCaja in PostgreSQL.
select * from siguiente_turno(@id_sucursal, @tipoTurno, @caja, @nombre, @puesto, @turno, @accion, null);
