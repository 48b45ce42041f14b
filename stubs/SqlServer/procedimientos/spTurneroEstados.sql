-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure spTurneroEstados in PostgreSQL.
select id_estado, estado from estados order by estado;
