-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_Cli_coordinadores_SEL in PostgreSQL.
select id_coordinador, nombre from coordinadores
where id_empresa = @id_empresa and estatus = @estatus and (@id_sucursal = 'TODOS' or id_sucursal = @id_sucursal)
order by nombre;
