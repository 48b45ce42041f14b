/*
 * Runs a turn operation procedure for a user and a status and collects the integer respuesta
 * column of each returned row. Null inputs are sent as SQL NULL.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOTurnoOperaciones
    {
        private ConexionDB cn = new ConexionDB();

        public async Task<List<MAOTurnoOperaciones>> TraeOperaciones(PTurnoOperaciones parametros)
        {
            var lista = new List<MAOTurnoOperaciones>();

            using (SqlConnection sql = new SqlConnection(cn.cadenaSQL()))
            {
                using (SqlCommand cmd = new SqlCommand("sp_TurnoOperaciones", sql))
                {
                    await sql.OpenAsync();

                    cmd.CommandType = CommandType.StoredProcedure;

                    // DBNull.Value is substituted because a parameter whose Value is null is not
                    // sent at all.
                    cmd.Parameters.AddWithValue("@usuario", (object?)parametros.usuario ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@estatus", (object?)parametros.estatus ?? DBNull.Value);

                    using (var dr = await cmd.ExecuteReaderAsync())
                    {
                        while (await dr.ReadAsync())
                        {
                            var dv = new MAOTurnoOperaciones();
                            // respuesta must be a non-NULL SQL int. Every row's code is returned,
                            // so a procedure that selects one status row gives a one-element list.
                            dv.respuesta = (int)dr["respuesta"];
                            lista.Add(dv);
                        }
                    }
                }
            }

            return lista;
        }
    }
}
