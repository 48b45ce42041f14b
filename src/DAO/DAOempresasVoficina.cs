/*
 * Lists company clave and id pairs from a stored procedure called with one fixed @id_empresa
 * value, mapping each row's clave and id_empresa strings into a model object.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOempresasVoficina
    {
        private ConexionDB cn = new ConexionDB();

        public async Task<List<MAOempresasVoficina>> TraeEmpresasVOficina()
        {
            var lista = new List<MAOempresasVoficina>();

            using (SqlConnection sql = new SqlConnection(cn.cadenaSQL()))
            {
                using (SqlCommand cmd = new SqlCommand("sp_PVTA_Recupera_Empresas", sql))
                {
                    await sql.OpenAsync();

                    cmd.CommandType = CommandType.StoredProcedure;

                    // The value is a literal, so every call asks the procedure for the same set;
                    // changing it changes which rows come back for all callers.
                    cmd.Parameters.AddWithValue("@id_empresa", "Todas");

                    using (var dr = await cmd.ExecuteReaderAsync())
                    {
                        while (await dr.ReadAsync())
                        {
                            var dv = new MAOempresasVoficina();
                            // Both columns must be non-NULL strings, or the cast throws
                            // InvalidCastException.
                            dv.clave = (string)dr["clave"];
                            dv.id_empresa = (string)dr["id_empresa"];
                            lista.Add(dv);
                        }
                    }
                }
            }

            return lista;
        }
    }
}
