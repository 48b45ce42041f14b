-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_turnoActual in PostgreSQL.
select t.turno, t.modulo, coalesce(nullif(m.nombre, ''), t.modulo) as "nombreModulo"
from turnos t left join modulos m on m.id_sucursal = t.id_sucursal and m.modulo = t.modulo
where t.id_sucursal = @id_sucursal and t.modulo = @modulo and t.estatus = 1
order by t.llamado desc limit 1;
