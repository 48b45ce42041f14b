-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_TurnoValidaPrestamoDV in PostgreSQL.
select limite, limite - saldo as prestamo, estatus, (saldo > 0)::int as "creditoActivo"
from distribuidores where id_cliente = @dv;
