-- Stand-in for Microsoft SQL Server and the turnero database: the tables that the stored
-- procedures under procedimientos/ read and write, in PostgreSQL.
create table empresas (id_empresa text primary key, clave text not null);
create table regiones (id_region text primary key, region text not null);
create table sucursales (id_sucursal text primary key, clave text not null, id_empresa text not null,
    voficina text not null default '', turnero boolean not null default true);
create table modulos (id_sucursal text, modulo text, nombre text, primary key (id_sucursal, modulo));
create table estados (id_estado int primary key, estado text not null);
create table municipios (id_estado int, id_municipio smallint, municipio text not null, primary key (id_estado, id_municipio));
create table asentamientos (id_asentamiento int primary key, id_estado int, id_municipio smallint, asentamiento text not null, cp int);
create table coordinadores (id_coordinador text primary key, id_empresa text not null, id_sucursal text not null,
    nombre text not null, estatus text not null);
create table usuarios (id_usuario text primary key, id_empresa text not null, contrasena1 text not null, usuario text not null,
    perfil text not null, imei text not null default '', sucursal text not null, modulo text not null, nombre text not null,
    id_puesto text not null, estatus text);
create table distribuidores (id_cliente int primary key, id_empresa text not null, nombre text not null, estatus text not null,
    nivel text not null, id_coordinador text, limite numeric(14,2) not null, saldo numeric(14,2) not null default 0);
create table vales (vale text, serie text, id_cliente int references distribuidores, estatus text not null, primary key (vale, serie));
create table plazos (monto_minimo numeric(14,2), monto_maximo numeric(14,2), plazo int);
create table clientes_finales (id_empresa text, id_sucursal text, id_cliente text, cliente_final text, referencia text, tipo text,
    estatus text, nombre_cli text, nombre text, adicional text, apaterno text, amaterno text, nomcorto text, direccion text,
    entrecalles text, colonia text, municipio text, ciudad text, edo text, pais text, cpostal text, rfc text, telefono text,
    telefono2 text, email text, internet text, fax text, contacto text, observaciones text, id_usuario text, id_banco text,
    tipo_banco text, cuenta_banco text, curp text, beneficiario text, parentesco text, primary key (id_empresa, cliente_final));
create table turnos (id serial primary key, id_sucursal text not null, tipo_turno int not null, tipo text not null,
    turno text not null, id_cliente text not null, orden int not null, estatus int not null default 0,
    fecha timestamp not null default localtimestamp, modulo text, nombre text, puesto text, llamado timestamp, accion text);
create table cartera (id_empresa text, plaza text, id_sucursal text, id_coordinador int, id_cliente text, fecha date,
    saldo numeric(14,2), vencido numeric(14,2), saldo_ant numeric(14,2), vencido_ant numeric(14,2), cobrado numeric(14,2),
    quincenas int);

-- A new waiting turn of kind p_tipo, numbered by kind and day in the branch, placed after the branch's other turns of the day.
create function emite_turno(p_sucursal text, p_tipo_turno int, p_tipo text, p_prefijo text, p_cliente text) returns text
language sql as $$
    insert into turnos (id_sucursal, tipo_turno, tipo, turno, id_cliente, orden)
    select p_sucursal, p_tipo_turno, p_tipo, p_prefijo || lpad((count(*) filter (where tipo = p_tipo) + 1)::text, 3, '0'), p_cliente, count(*) + 1
    from turnos where id_sucursal = p_sucursal and fecha::date = current_date
    returning turno
$$;

-- Ends the turn p_turno served at p_modulo, then calls the first waiting turn of the queue (of p_coordinador's distributors
-- when given) to p_modulo; with nobody waiting, the row whose id_sucursal is '-1'.
create function siguiente_turno(p_sucursal text, p_tipo_turno int, p_modulo text, p_nombre text, p_puesto text, p_turno text,
    p_accion text, p_coordinador text)
returns table (id_sucursal text, turno text, modulo text, tipo text, estatus int, fecha timestamp, orden int)
language plpgsql as $$
begin
    update turnos t set estatus = 2, accion = p_accion
    where t.id_sucursal = p_sucursal and t.turno = p_turno and t.modulo = p_modulo and t.estatus = 1;
    return query
    update turnos t set estatus = 1, modulo = p_modulo, nombre = p_nombre, puesto = p_puesto, llamado = clock_timestamp()
    where t.id = (select s.id from turnos s left join distribuidores d on d.id_cliente::text = s.id_cliente
                  where s.id_sucursal = p_sucursal and s.tipo_turno = p_tipo_turno and s.estatus = 0
                    and (p_coordinador is null or d.id_coordinador = p_coordinador)
                  order by s.id limit 1 for update of s)
    returning t.id_sucursal, t.turno, t.modulo, t.tipo, t.estatus, t.fecha, t.orden;
    if not found then
        return query select '-1'::text, ''::text, coalesce(p_modulo, ''), ''::text, 0, localtimestamp::timestamp, 0;
    end if;
end
$$;
