-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_Geo_Asentamientos in PostgreSQL.
select a.id_asentamiento, a.asentamiento
from asentamientos a
join estados e on e.id_estado = a.id_estado
join municipios m on m.id_estado = a.id_estado and m.id_municipio = a.id_municipio
where e.estado = @estado and (@municipio is null or m.municipio = @municipio) and (@cp::int is null or a.cp = @cp::int)
order by a.asentamiento;
