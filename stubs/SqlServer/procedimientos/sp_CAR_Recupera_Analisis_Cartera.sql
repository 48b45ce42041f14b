-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_CAR_Recupera_Analisis_Cartera in PostgreSQL.
-- @Nivel, @Nivel_Cartera, @Orden, @Antiguedad and @id_usuario choose layouts that this plain form doesn't have.
select id_empresa, plaza, count(*)::int as "Can_Total", sum(saldo) as "Saldo_Total", sum(vencido) as "Vencido_Total",
    case when sum(saldo) = 0 then 0 else round(sum(vencido) / sum(saldo) * 100, 2) end as "Porc_Vencido_Total",
    sum(saldo_ant) as "Saldo_Total_Ant", sum(vencido_ant) as "Saldo_Vencido_Ant",
    sum(saldo) - sum(saldo_ant) as "Variacion_Saldo", sum(vencido) - sum(vencido_ant) as "Variacion_Vencido",
    coalesce(sum(saldo) filter (where cobrado < saldo * 0.93), 0) as "Saldos_PorCobrar93",
    count(*) filter (where cobrado < saldo * 0.93)::int as "clientes_PorCobrar93",
    sum(cobrado) as "Cobranza93", greatest(sum(saldo) * 0.93 - sum(cobrado), 0) as "PorCobrar93",
    coalesce(sum(saldo) filter (where cobrado < saldo * 0.99), 0) as "Saldos_PorCobrar99",
    sum(cobrado) as "Cobranza99", greatest(sum(saldo) * 0.99 - sum(cobrado), 0) as "PorCobrar99",
    sum(saldo) * 0.93 as "Meta93", sum(saldo) * 0.99 as "Meta99",
    coalesce(sum(saldo) filter (where quincenas >= 3), 0) as "Cartera_Riesgo",
    count(*) filter (where quincenas = 0)::int as "Can0", coalesce(sum(saldo) filter (where quincenas = 0), 0) as "Saldo0",
    count(*) filter (where quincenas = 1)::int as "Can1", coalesce(sum(saldo) filter (where quincenas = 1), 0) as "Saldo1",
    coalesce(sum(vencido) filter (where quincenas = 1), 0) as "Vencido1",
    count(*) filter (where quincenas = 2)::int as "Can2", coalesce(sum(saldo) filter (where quincenas = 2), 0) as "Saldo2",
    coalesce(sum(vencido) filter (where quincenas = 2), 0) as "Vencido2",
    count(*) filter (where quincenas = 3)::int as "Can3", coalesce(sum(saldo) filter (where quincenas = 3), 0) as "Saldo3",
    coalesce(sum(vencido) filter (where quincenas = 3), 0) as "Vencido3",
    count(*) filter (where quincenas >= 4)::int as "Can5", coalesce(sum(saldo) filter (where quincenas >= 4), 0) as "Saldo5",
    coalesce(sum(vencido) filter (where quincenas >= 4), 0) as "Vencido5"
from cartera
where id_empresa = coalesce(nullif(@id_empresa, ''), id_empresa) and plaza = coalesce(nullif(@plaza, ''), plaza)
    and id_sucursal = coalesce(nullif(@id_sucursal, ''), id_sucursal) and (coalesce(@id_coordinador, 0) = 0 or id_coordinador = @id_coordinador)
    and id_cliente = coalesce(nullif(@id_cliente, ''), id_cliente) and fecha between @fecha1 and @fecha2
group by id_empresa, plaza
order by id_empresa, plaza;
