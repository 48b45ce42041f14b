-- Stand-in for Microsoft SQL Server and the turnero database: stored procedure sp_UsuarioTurnero in PostgreSQL.
select id_empresa, id_usuario, contrasena1, usuario, perfil, imei, sucursal, modulo, nombre, id_puesto
from usuarios where id_usuario = @usuario and contrasena1 = @password and sucursal = @sucursal;
