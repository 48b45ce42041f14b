/*
 * Calls the stored procedure spTruneroInfoVale with one vale value and maps each row to a MAOVale
 * holding estatusVale, idCliente and nombreCliente, using a fresh connection per call.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOVale
    {
        private ConexionDB cn = new ConexionDB();
        public async Task<List<MAOVale>> TraeTurnoVale(PTurnoVale parametros)
        {
            List<MAOVale> lista = new List<MAOVale>();
            using (SqlConnection sql = new SqlConnection(cn.cadenaSQL()))
            {
                using SqlCommand cmd = new SqlCommand("spTruneroInfoVale", sql);
                await sql.OpenAsync();
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // AddWithValue infers the SQL parameter type from the .NET type of vale.
                cmd.Parameters.AddWithValue("@vale", parametros.vale);

                using (SqlDataReader rd = await cmd.ExecuteReaderAsync())
                {
                    while (await rd.ReadAsync())
                    {
                        MAOVale dv = new MAOVale();
                        // A NULL in any of these columns arrives as DBNull and makes its cast
                        // throw InvalidCastException.
                        dv.estatusVale = (string)rd["estatusVale"];
                        dv.idCliente = (int)rd["idCliente"];
                        dv.nombreCliente = (string)rd["nombreCliente"];
                        lista.Add(dv);
                    }
                }
            }
            // The list is empty when no row comes back.
            return lista;
        }
    }
}
