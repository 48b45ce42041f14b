/*
 * Runs the stored procedure sp_TurnoValidaPrestamoDV for one dv value and maps each row to a
 * MAOTurnoValidaPrestamoDV holding limite, prestamo, estatus and creditoActivo. Each call opens
 * and disposes its own connection.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOTurnoValidaPrestamoDV
    {
        private ConexionDB cn = new ConexionDB();
        public async Task<List<MAOTurnoValidaPrestamoDV>> TurnoValidaPrestamoDV(PDV parametros)
        {
            List<MAOTurnoValidaPrestamoDV> lista = new List<MAOTurnoValidaPrestamoDV>();
            using (SqlConnection sql = new SqlConnection(cn.cadenaSQL()))
            {
                using SqlCommand cmd = new SqlCommand("sp_TurnoValidaPrestamoDV", sql);
                // The connection must be open before ExecuteReaderAsync runs.
                await sql.OpenAsync();
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@dv",parametros.dv);


                using (SqlDataReader rd = await cmd.ExecuteReaderAsync())
                {
                    while (await rd.ReadAsync())
                    {
                        MAOTurnoValidaPrestamoDV dv = new MAOTurnoValidaPrestamoDV();
                        // Direct casts need exact column types (decimal, string, int); a NULL
                        // arrives as DBNull and makes the cast throw InvalidCastException.
                        dv.limite= (decimal)rd["limite"];
                        dv.prestamo= (decimal)rd["prestamo"];
                        dv.estatus = (string)rd["estatus"];
                        dv.creditoActivo= (int)rd["creditoActivo"];
                        lista.Add(dv);
                    }
                }
            }
            // The list is empty when the procedure returns no rows.
            return lista;
        }
    }
}
