-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_TurnoOperaciones in PostgreSQL.
with cambiado as (update usuarios set estatus = @estatus where id_usuario = @usuario and @estatus is not null returning 1)
select count(*)::int as respuesta from cambiado;
