-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_turnoDV in PostgreSQL.
select d.id_cliente::text as id_cliente, d.nombre as "nombreDistribuidor", 'DV' as tipo, d.estatus,
    coalesce(c.nombre, '') as "nombreCoordinador", emite_turno(@id_sucursal, @tipoTurno, 'DV', 'D', d.id_cliente::text) as turno
from distribuidores d left join coordinadores c on c.id_coordinador = d.id_coordinador
where d.id_cliente::text = @dv;
