/*
 * Returns branch clave and id pairs, using the same MAOSucursal model as DAOSucursal but a
 * different procedure, filtered by one hard-coded @id_empresa value.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOSucursalesVoficina
    {
        private ConexionDB cn = new ConexionDB();

        public async Task<List<MAOSucursal>> TraeSucursalesVOficina()
        {
            var lista = new List<MAOSucursal>();

            using (SqlConnection sql = new SqlConnection(cn.cadenaSQL()))
            {
                using (SqlCommand cmd = new SqlCommand("sp_PVTA_Recupera_Sucursales", sql))
                {
                    await sql.OpenAsync();

                    cmd.CommandType = CommandType.StoredProcedure;

                    // The value is fixed in code, so listing branches for any other @id_empresa
                    // means changing this literal.
                    cmd.Parameters.AddWithValue("@id_empresa", "CRECE");

                    using (var dr = await cmd.ExecuteReaderAsync())
                    {
                        while (await dr.ReadAsync())
                        {
                            var dv = new MAOSucursal();
                            dv.Clave = (string)dr["clave"];
                            dv.IdSucursal = (string)dr["id_sucursal"];
                            // Voficina is not assigned here and keeps whatever default MAOSucursal
                            // gives it.
                            lista.Add(dv);
                        }
                    }
                }
            }

            return lista;
        }
    }
}
