/*
 * Lists regions from a parameterless stored procedure, copying each row's string id and name into
 * a model object. The connection is opened and disposed within the call.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAORegiones
    {
        private ConexionDB cn = new ConexionDB();

        public async Task<List<MAORegiones>> TraeRegionesVOficina()
        {
            var lista = new List<MAORegiones>();

            using (SqlConnection sql = new SqlConnection(cn.cadenaSQL()))
            {
                using (SqlCommand cmd = new SqlCommand("sp_PVTA_Recupera_Zonas", sql))
                {
                    await sql.OpenAsync();

                    cmd.CommandType = CommandType.StoredProcedure;

                    using (var dr = await cmd.ExecuteReaderAsync())
                    {
                        // An empty result set ends the loop at once, and the method returns an
                        // empty list rather than null.
                        while (await dr.ReadAsync())
                        {
                            var dv = new MAORegiones();
                            // Both fields are read as strings; a numeric or NULL column here
                            // throws InvalidCastException.
                            dv.id_region = (string)dr["id_region"];
                            dv.region = (string)dr["region"];
                            lista.Add(dv);
                        }
                    }
                }
            }

            return lista;
        }
    }
}
