/*
 * Calls sp_turnoSiguienteCaja with the sucursal, tipoTurno, caja, nombre, puesto, turno and accion
 * from a PTurnoSiguienteCaja and maps every returned row to a MAOturnoSiguiente. Each call opens
 * its own connection, reads all rows into a list, then disposes the reader before the connection.
 * A row whose id_sucursal is "-1" is told apart from the others, but both paths fill the same
 * seven fields.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOturnoSiguienteCaja
    {
        private ConexionDB cn = new ConexionDB();
        public async Task<List<MAOturnoSiguiente>> TraeTurnoSiguienteCaja(PTurnoSiguienteCaja parametros)
        {
            List<MAOturnoSiguiente> lista = new List<MAOturnoSiguiente>();
            using (SqlConnection sql = new SqlConnection(cn.cadenaSQL()))
            {
                using SqlCommand cmd = new SqlCommand("sp_turnoSiguienteCaja", sql);
                await sql.OpenAsync();
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // AddWithValue infers each SQL type from the .NET value, so the types of the
                // parameter properties decide what the procedure receives.
                cmd.Parameters.AddWithValue("@id_sucursal",parametros.id_sucursal);
                cmd.Parameters.AddWithValue("@tipoTurno", parametros.tipoTurno);
                cmd.Parameters.AddWithValue("@caja",parametros.caja);
                cmd.Parameters.AddWithValue("@nombre", parametros.nombre);
                cmd.Parameters.AddWithValue("@puesto", parametros.puesto);
                cmd.Parameters.AddWithValue("@turno", parametros.turno);
                cmd.Parameters.AddWithValue("@accion", parametros.accion);

                using (SqlDataReader rd = await cmd.ExecuteReaderAsync())
                {
                    while (await rd.ReadAsync())
                    {
                        MAOturnoSiguiente dv = new MAOturnoSiguiente();
                        // The cast throws if id_sucursal is NULL; the comparison is an ordinal
                        // string match, so only the exact text "-1" takes this branch.
                        if((string)rd["id_sucursal"] == "-1")
                        {
                            dv.id_sucursal = (string)rd["id_sucursal"];
                            dv.turno = (string)rd["turno"];
                            dv.modulo = (string)rd["modulo"];
                            dv.tipo = (string)rd["tipo"];
                            dv.estatus = (int)rd["estatus"];
                            dv.fecha = (DateTime)rd["fecha"];
                            dv.orden = (int)rd["orden"];
                        }
                        else
                        {
                            // Reads the same seven columns as the "-1" branch; fecha must be a
                            // date type and estatus and orden int, or the casts throw.
                            dv.id_sucursal = (string)rd["id_sucursal"];
                            dv.turno = (string)rd["turno"];
                            dv.modulo = (string)rd["modulo"];
                            dv.tipo = (string)rd["tipo"];
                            dv.estatus = (int)rd["estatus"];
                            dv.fecha = (DateTime)rd["fecha"];
                            dv.orden = (int)rd["orden"];

                        }

                        
                        
                        // Rows are kept in the order the procedure returns them.
                        lista.Add(dv);
                    }
                }
            }
            return lista;
        }
    }
}
