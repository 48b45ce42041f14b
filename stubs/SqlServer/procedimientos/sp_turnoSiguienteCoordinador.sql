-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_turnoSiguienteCoordinador in PostgreSQL.
select * from siguiente_turno(@id_sucursal, @tipoTurno, @id_coordinador, @nombre, @puesto, @turno, @accion, @id_coordinador);
