-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure spTruneroInfoVale in PostgreSQL.
select v.estatus as "estatusVale", d.id_cliente as "idCliente", d.nombre as "nombreCliente"
from vales v join distribuidores d on d.id_cliente = v.id_cliente where v.vale = @vale;
