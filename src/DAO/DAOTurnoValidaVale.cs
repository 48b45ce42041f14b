/*
 * Checks a vale by vale, serie and monto through one procedure that returns three result sets,
 * read in a fixed order: client rows (name and status), vale status rows, then plazo values. The
 * three lists are attached to one MAOTurnoValidaVale, which is always the only item in the
 * returned list, even when every set is empty.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOTurnoValidaVale
    {
        private ConexionDB cn = new ConexionDB();

        public async Task<List<MAOTurnoValidaVale>> TurnoValidaVale(PTurnoValidaVale parametros)
        {
            var lista = new List<MAOTurnoValidaVale>();
            var listaCliente = new List<MAOClienteVale>();
            var listaVale = new List<MAOEstatusVale>();
            var listaPlazos = new List<MAOPlazosVale>();

            using (SqlConnection sql = new SqlConnection(cn.cadenaSQL()))
            {
                using (SqlCommand cmd = new SqlCommand("sp_TrunoValidaVale", sql))
                {
                    await sql.OpenAsync();

                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@vale", parametros.vale);
                    cmd.Parameters.AddWithValue("@serie", parametros.serie);
                    cmd.Parameters.AddWithValue("@monto", parametros.monto);

                    using (var dr = await cmd.ExecuteReaderAsync())
                    {
                        // This object is created before any row is read, so the returned list
                        // always has exactly one element.
                        MAOTurnoValidaVale maoturnovalidavale = new MAOTurnoValidaVale();

                        while (await dr.ReadAsync())
                        {
                            MAOClienteVale maocliente = new MAOClienteVale();
                            maocliente.nombre = (string)dr["nombre"];
                            maocliente.estatus = (string)dr["estatus"];
                            listaCliente.Add(maocliente);
                        }

                        // Moves to the second result set. The client, status, plazos order must
                        // match the order in which the procedure selects them, or a lookup by
                        // column name fails. This call is synchronous, unlike the ReadAsync calls
                        // around it.
                        dr.NextResult();

                        while (await dr.ReadAsync())
                        {
                            MAOEstatusVale maoestatusvale = new MAOEstatusVale();
                            maoestatusvale.estatus = (string)dr["estatus"];
                            listaVale.Add(maoestatusvale);
                        }

                        dr.NextResult();

                        while (await dr.ReadAsync())
                        {
                            var dv = new MAOPlazosVale();
                            // The value is read by position, not by name, so the plazo must be the
                            // first column of the third result set and a SQL int.
                            dv.plazo = (int)dr[0];
                            listaPlazos.Add(dv);
                        }

                        // The lists are attached only after all three sets are read, so a cast
                        // error in any set aborts the whole call with no partial result.
                        maoturnovalidavale.clienteVale = listaCliente;
                        maoturnovalidavale.estatusVale = listaVale;
                        maoturnovalidavale.plazosVale = listaPlazos;
                        lista.Add(maoturnovalidavale);
                    }
                }
            }

            return lista;
        }
    }
}
