/*
 * Fetches the upcoming turns for a branch, filtered by type and coordinator, and maps each row to
 * its turn code, position, level and turn type. Any of the three filters may be null; a null
 * filter reaches the procedure as SQL NULL.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOProximos
    {
        private ConexionDB cn = new ConexionDB();

        public async Task<List<MAOProximos>> TraeProximo(PProximo parametros)
        {
            var lista = new List<MAOProximos>();

            using (SqlConnection sql = new SqlConnection(cn.cadenaSQL()))
            {
                using (SqlCommand cmd = new SqlCommand("sp_TurnosProximos", sql))
                {
                    await sql.OpenAsync();

                    cmd.CommandType = CommandType.StoredProcedure;
                    // A parameter whose Value is plain null is not sent at all, so DBNull.Value is
                    // used to send an explicit SQL NULL. The (object?) cast gives both sides of ??
                    // the same type.
                    cmd.Parameters.AddWithValue("@id_sucursal", (object?)parametros.id_sucursal ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@tipo", (object?)parametros.tipo ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@id_coordinador", (object?)parametros.id_coordinador ?? DBNull.Value);

                    using (var dr = await cmd.ExecuteReaderAsync())
                    {
                        while (await dr.ReadAsync())
                        {
                            var dv = new MAOProximos();
                            dv.turno = (string)dr["turno"];
                            // orden must be a non-NULL SQL int; the list keeps the procedure's row
                            // order and is not re-sorted by this value.
                            dv.orden = (int)dr["orden"];
                            dv.nivel = (string)dr["nivel"];
                            dv.tipoTurno = (string)dr["tipoTurno"];
                            lista.Add(dv);
                        }
                    }
                }
            }

            return lista;
        }
    }
}
