-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_Inserta_ClienteFinal_API in PostgreSQL.
with nuevo as (
    insert into clientes_finales values (@id_empresa, @id_sucursal, @id_cliente, @cliente_final, @referencia, @tipo, @estatus,
        @nombre_cli, @nombre, @adicional, @apaterno, @amaterno, @nomcorto, @direccion, @entrecalles, @colonia, @municipio,
        @ciudad, @edo, @pais, @cpostal, @rfc, @telefono, @telefono2, @email, @internet, @fax, @contacto, @observaciones,
        @id_usuario, @id_banco, @tipo_banco, @cuenta_banco, @curp, @beneficiario, @parentesco)
    on conflict do nothing returning 1)
select count(*)::int as regresa,
    case when count(*) = 1 then 'Cliente final ' || @cliente_final || ' registrado'
         else 'El cliente final ' || @cliente_final || ' ya existe' end as msj
from nuevo;
