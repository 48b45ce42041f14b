/*
 * Loads every state from a parameterless stored procedure, mapping each row to an int id and a
 * name. Rows keep the order the procedure returns them in.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOEstado
    {
        private ConexionDB cn = new ConexionDB();

        public async Task<List<MAOEstado>> TraeEstados()
        {
            var lista = new List<MAOEstado>();

            // The connection lives only inside this block and is disposed once the reader has been
            // fully read.
            using (SqlConnection sql = new SqlConnection(cn.cadenaSQL()))
            {
                using (SqlCommand cmd = new SqlCommand("spTurneroEstados", sql))
                {
                    await sql.OpenAsync();

                    cmd.CommandType = CommandType.StoredProcedure;

                    using (var dr = await cmd.ExecuteReaderAsync())
                    {
                        while (await dr.ReadAsync())
                        {
                            var dv = new MAOEstado();
                            // Unboxing works only for a SQL int column; a bigint, smallint or NULL
                            // value here throws InvalidCastException.
                            dv.id_estado = (int)dr["id_estado"];
                            dv.estado = (string)dr["estado"];
                            lista.Add(dv);
                        }
                    }
                }
            }

            return lista;
        }

    }
}
