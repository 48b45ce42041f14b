-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_PVTA_Recupera_Zonas in PostgreSQL.
select id_region, region from regiones order by region;
