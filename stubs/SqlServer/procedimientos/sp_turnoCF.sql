-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_turnoCF in PostgreSQL.
select '' as id_cliente, '' as "nombreDistribuidor", 'CF' as tipo, '' as estatus, '' as "nombreCoordinador",
    emite_turno(@id_sucursal, @tipoTurno, 'CF', 'F', '') as turno;
