/*
 * Calls sp_UsuarioTurnero with the id_usuario, contrasena1 and sucursal from a MAOLogin and
 * returns one MAOusuario per row it yields. It opens its own connection, reads every row into the
 * list, then disposes the reader and the connection. An empty list means the procedure returned no
 * row for those values.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOusuario
    {
        private ConexionDB cn = new ConexionDB();
        public async Task<List<MAOusuario>> Login(MAOLogin parametros)
        {
            List<MAOusuario> lista = new List<MAOusuario>();
            using (SqlConnection sql = new SqlConnection(cn.cadenaSQL()))
            {
                using SqlCommand cmd = new SqlCommand("sp_UsuarioTurnero", sql);
                await sql.OpenAsync();
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // The property and parameter names differ: id_usuario goes to @usuario and
                // contrasena1 to @password, so renaming either side breaks the call.
                cmd.Parameters.AddWithValue("@usuario",parametros.id_usuario);
                cmd.Parameters.AddWithValue("@password",parametros.contrasena1);
                cmd.Parameters.AddWithValue("@sucursal", parametros.sucursal);


                using (SqlDataReader rd = await cmd.ExecuteReaderAsync())
                {
                    while (await rd.ReadAsync())
                    {
                        MAOusuario dv = new MAOusuario();
                        // All ten columns are cast to string, so each must be a character type; a
                        // NULL in any of them, such as imei, arrives as DBNull and throws
                        // InvalidCastException.
                        dv.id_empresa = (string)rd["id_empresa"];
                        dv.id_usuario = (string)rd["id_usuario"];
                        dv.contrasena1 = (string)rd["contrasena1"];
                        dv.usuario = (string)rd["usuario"];
                        dv.perfil = (string)rd["perfil"];
                        dv.imei = (string)rd["imei"];
                        dv.sucursal = (string)rd["sucursal"];
                        dv.modulo = (string)rd["modulo"];
                        dv.nombre = (string)rd["nombre"];
                        dv.id_puesto = (string)rd["id_puesto"];


                        lista.Add(dv);
                    }
                }
            }
            // More than one row produces more than one user entry; the list is returned as the
            // procedure delivers it.
            return lista;
        }
    }
}
