/*
 * Calls sp_turnoSucursal for one id_sucursal and maps each row to a MAOturnoSucursal with
 * id_sucursal, turno and modulo, using a fresh connection per call.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOturnoSucursal
    {
        private ConexionDB cn = new ConexionDB();
        public async Task<List<MAOturnoSucursal>> TraeTurnoSucursal(PTurnoSucursal parametros)
        {
            List<MAOturnoSucursal> lista = new List<MAOturnoSucursal>();
            using (SqlConnection sql = new SqlConnection(cn.cadenaSQL()))
            {
                using SqlCommand cmd = new SqlCommand("sp_turnoSucursal", sql);
                await sql.OpenAsync();
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // AddWithValue infers the SQL type from the .NET type of id_sucursal.
                cmd.Parameters.AddWithValue("@id_sucursal",parametros.id_sucursal);

                using (SqlDataReader rd = await cmd.ExecuteReaderAsync())
                {
                    while (await rd.ReadAsync())
                    {
                        MAOturnoSucursal dv = new MAOturnoSucursal();
                        dv.id_sucursal = (string)rd["id_sucursal"];
                        // The reader looks column names up case-sensitively first and then
                        // case-insensitively, so "Turno" and "Modulo" still match lowercase column
                        // names.
                        dv.turno = (string)rd["Turno"];
                        dv.modulo = (string)rd["Modulo"];
                        lista.Add(dv);
                    }
                }
            }
            // The list is empty when the sucursal yields no rows.
            return lista;
        }
    }
}
