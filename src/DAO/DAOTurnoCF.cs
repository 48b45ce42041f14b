/*
 * Fetches turn rows for a branch, turn type and client type, mapping six string columns per row:
 * client id, distributor name, type, status, coordinator name and turn. The try/catch rethrows
 * every exception unchanged, so errors from opening, executing or mapping reach the caller just as
 * they would without it.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOTurnoCF
    {
        private ConexionDB cn = new ConexionDB();

        public async Task<List<MAOturnoCF>> TraeTurnoCF(PTurnoCF parametros)
        {
            var lista = new List<MAOturnoCF>();
            try
            {
                using (SqlConnection sql = new SqlConnection(cn.cadenaSQL()))
                {
                    using (SqlCommand cmd = new SqlCommand("sp_turnoCF", sql))
                    {
                        await sql.OpenAsync();

                        cmd.CommandType = CommandType.StoredProcedure;

                        // The three values are passed as is, so a null field leaves its parameter
                        // unsent, and the call then fails unless the procedure declares a default
                        // for it.
                        cmd.Parameters.AddWithValue("@id_sucursal", parametros.id_sucursal);
                        cmd.Parameters.AddWithValue("@tipoTurno", parametros.tipoTurno);
                        cmd.Parameters.AddWithValue("@tipoCliente", parametros.tipoCliente);

                        using (var dr = await cmd.ExecuteReaderAsync())
                        {
                            while (await dr.ReadAsync())
                            {
                                var dv = new MAOturnoCF();
                                // A NULL in any of the six columns throws InvalidCastException,
                                // and the rows read so far are lost because the list is returned
                                // only on success.
                                dv.id_cliente = (string)dr["id_cliente"];
                                dv.nombreDistribuidor = (string)dr["nombreDistribuidor"];
                                dv.tipo = (string)dr["tipo"];
                                dv.estatus = (string)dr["estatus"];
                                dv.nombreCoordinador = (string)dr["nombreCoordinador"];
                                dv.turno = (string)dr["turno"];
                                lista.Add(dv);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // throw; without an operand keeps the original stack trace.
                throw;
            }
            return lista;
        }


    }
}
