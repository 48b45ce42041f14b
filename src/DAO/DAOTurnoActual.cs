/*
 * Reads the turn currently shown for a given branch and module. Both request values are passed to
 * the procedure, and each returned row yields the turn, the module code and the module's display
 * name.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOTurnoActual
    {
        private ConexionDB cn = new ConexionDB();

        /// <summary>
        /// The result is a list: zero rows give an empty list and several rows are all returned, so
        /// callers choose which one to use.
        /// </summary>
        public async Task<List<MAOturnoActual>> TraeTurnoActual(PTurnoActual parametros)
        {
            var lista = new List<MAOturnoActual>();

            using (SqlConnection sql = new SqlConnection(cn.cadenaSQL()))
            {
                using (SqlCommand cmd = new SqlCommand("sp_turnoActual", sql))
                {
                    await sql.OpenAsync();

                    cmd.CommandType = CommandType.StoredProcedure;

                    // Values are passed as given; a null id_sucursal or modulo leaves that
                    // parameter unsent. DAOProximos instead maps null to DBNull.Value.
                    cmd.Parameters.AddWithValue("@id_sucursal", parametros.id_sucursal);
                    cmd.Parameters.AddWithValue("@modulo", parametros.modulo);

                    using (var dr = await cmd.ExecuteReaderAsync())
                    {
                        while (await dr.ReadAsync())
                        {
                            var dv = new MAOturnoActual();
                            dv.turno = (string)dr["turno"];
                            dv.modulo = (string)dr["modulo"];
                            dv.nombreModulo = (string)dr["nombreModulo"];
                            lista.Add(dv);
                        }
                    }
                }
            }

            return lista;
        }

    }
}
