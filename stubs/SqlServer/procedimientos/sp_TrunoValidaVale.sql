-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_TrunoValidaVale in PostgreSQL.
select d.nombre, d.estatus from vales v join distribuidores d on d.id_cliente = v.id_cliente where v.vale = @vale and v.serie = @serie;
select estatus from vales where vale = @vale and serie = @serie;
select plazo from plazos where @monto between monto_minimo and monto_maximo order by plazo;
