-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_TurnosProximos in PostgreSQL.
select t.turno, t.orden, coalesce(d.nivel, '') as nivel, t.tipo as "tipoTurno"
from turnos t left join distribuidores d on d.id_cliente::text = t.id_cliente
where t.estatus = 0 and (@id_sucursal is null or t.id_sucursal = @id_sucursal) and (@tipo::int is null or t.tipo_turno = @tipo::int)
    and (@id_coordinador is null or d.id_coordinador = @id_coordinador)
order by t.id;
