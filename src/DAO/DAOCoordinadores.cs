/*
 * Fetches the active coordinators by running a stored procedure with three fixed parameter values,
 * copying each returned row's id and name into a new model object. Each call opens its own
 * SqlConnection, and the using blocks dispose it before returning, so the list is fully built and
 * holds no open reader.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOCoordinadores
    {
        /// <summary>
        /// Used only for the connection string; every call opens a separate connection.
        /// </summary>
        private ConexionDB cn = new ConexionDB();

        public async Task<List<MAOCoordinadores>> TraeCoordinadoresVOficina()
        {
            var lista = new List<MAOCoordinadores>();

            using (SqlConnection sql = new SqlConnection(cn.cadenaSQL()))
            {
                using (SqlCommand cmd = new SqlCommand("sp_Cli_coordinadores_SEL", sql))
                {
                    await sql.OpenAsync();

                    cmd.CommandType = CommandType.StoredProcedure;

                    // All three values are literals, so every call applies the same filter whoever
                    // calls it.
                    cmd.Parameters.AddWithValue("@id_empresa", "CRECE");
                    cmd.Parameters.AddWithValue("@id_sucursal", "TODOS");
                    cmd.Parameters.AddWithValue("@estatus", "ACTIVO");

                    using (var dr = await cmd.ExecuteReaderAsync())
                    {
                        while (await dr.ReadAsync())
                        {
                            var dv = new MAOCoordinadores();
                            // Direct casts throw InvalidCastException if either column comes back
                            // NULL, since DBNull cannot be cast to string.
                            dv.id_coordinador = (string)dr["id_coordinador"];
                            dv.nombre = (string)dr["nombre"];
                            lista.Add(dv);
                        }
                    }
                }
            }

            return lista;
        }
    }
}
