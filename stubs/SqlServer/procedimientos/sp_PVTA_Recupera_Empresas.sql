-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_PVTA_Recupera_Empresas in PostgreSQL.
select clave, id_empresa from empresas where @id_empresa = 'Todas' or id_empresa = @id_empresa order by clave;
