/*
 * Loads the branches from a parameterless procedure and maps three string columns per row: clave,
 * the branch id and voficina. The lower-case column names differ from the Pascal-case model
 * properties, so the mapping relies only on these explicit names.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOSucursal
    {
        private ConexionDB cn = new ConexionDB();

        public async Task<List<MAOSucursal>> TraeSucursales()
        {
            var lista = new List<MAOSucursal>();

            using (SqlConnection sql = new SqlConnection(cn.cadenaSQL()))
            {
                using (SqlCommand cmd = new SqlCommand("sp_sucursalTurnero", sql))
                {
                    await sql.OpenAsync();

                    cmd.CommandType = CommandType.StoredProcedure;

                    using (var dr = await cmd.ExecuteReaderAsync())
                    {
                        while (await dr.ReadAsync())
                        {
                            var dv = new MAOSucursal();
                            dv.Clave = (string)dr["clave"];
                            dv.IdSucursal = (string)dr["id_sucursal"];
                            // DAOSucursalesVoficina fills the same MAOSucursal type but never sets
                            // Voficina; only this method fills it.
                            dv.Voficina = (string)dr["voficina"];
                            lista.Add(dv);
                        }
                    }
                }
            }

            return lista;
        }

    }
}
