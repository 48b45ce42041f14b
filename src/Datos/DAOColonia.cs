/*
 * Looks up asentamientos through sp_Geo_Asentamientos, filtered by the estado, municipio and cp of
 * a PColonia. It returns one MAOColonia per row, with only the id and name filled.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOColonia
    {
        ConexionDB cn = new ConexionDB();
        public async Task<List<MAOColonia>> TraeColonia(PColonia parametros)
        {

            List<MAOColonia> lista = new List<MAOColonia>();
            using (var sql = new SqlConnection(cn.cadenaSQL()))
            {
                using (var cmd = new SqlCommand("sp_Geo_Asentamientos", sql))
                {
                    await sql.OpenAsync();
                    cmd.CommandType = CommandType.StoredProcedure;
                    // A null filter is sent as DBNull.Value, because SqlClient treats a parameter
                    // with a null Value as not supplied. For the int? cp, a null value boxes to a
                    // null object, so the coalesce catches it too.
                    cmd.Parameters.AddWithValue("@estado", (object)parametros.estado ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@municipio", (object)parametros.municipio ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@cp", (object)parametros.cp ?? DBNull.Value);
                    using (var item = await cmd.ExecuteReaderAsync())
                    {
                        while (await item.ReadAsync())
                        {
                            // Only these two properties are set, so regresa, msj, id_estado,
                            // id_municipio and cp keep their default values.
                            lista.Add(new MAOColonia
                            {
                                id_asentamiento = (int)item["id_asentamiento"],
                                asentamiento = (string)item["asentamiento"]
                            });

                        }
                    }
                }



            }
            return lista;

        }

    }
}
