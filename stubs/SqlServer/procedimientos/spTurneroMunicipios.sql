-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure spTurneroMunicipios in PostgreSQL.
select id_municipio, municipio from municipios where id_estado = @id_estado order by municipio;
