/*
 * Returns the municipalities of one state. The caller's state id is the procedure's only
 * parameter, and each result row becomes a model object holding a short id and a name.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOMunicipio
    {
        private ConexionDB cn = new ConexionDB();

        /// <summary>
        /// A null parametros throws NullReferenceException when the parameter is added, after the
        /// connection has already been opened.
        /// </summary>
        public async Task<List<MAOMunicipio>> TraeMunicipios(PEstado parametros)
        {
            var lista = new List<MAOMunicipio>();

            using (SqlConnection sql = new SqlConnection(cn.cadenaSQL()))
            {
                using (SqlCommand cmd = new SqlCommand("spTurneroMunicipios", sql))
                {
                    await sql.OpenAsync();

                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@id_estado", parametros.id_estado);

                    using (var dr = await cmd.ExecuteReaderAsync())
                    {
                        while (await dr.ReadAsync())
                        {
                            var dv = new MAOMunicipio();
                            // The (short) unbox succeeds only for a SQL smallint column; an int
                            // column would throw InvalidCastException even for a small value such
                            // as 5.
                            dv.id_municipio = (short)dr["id_municipio"];
                            dv.municipio = (string)dr["municipio"];
                            lista.Add(dv);
                        }
                    }
                }
            }

            return lista;
        }
    }
}
