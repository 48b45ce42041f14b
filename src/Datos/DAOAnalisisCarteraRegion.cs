/*
 * Fetches a regional portfolio analysis by running the stored procedure
 * sp_CAR_Recupera_Analisis_Cartera with the twelve filters in a PAnalisisCartera, and turns each
 * returned row into a MAOAnalisisCarteraRegion. Each call builds its own SqlConnection from the
 * string that ConexionDB.cadenaSQL() returns and opens it. It then binds the parameters and
 * streams the first result set through a data reader. The using blocks close the reader and the
 * connection before the list is handed back. Calls share no state apart from the ConexionDB
 * instance.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOAnalisisCarteraRegion
    {
        /// <summary>
        /// One ConexionDB per DAO instance; in this class it is used only to obtain the connection
        /// string on each call.
        /// </summary>
        ConexionDB cn = new ConexionDB();
        /// <summary>
        /// Rows come back in the order the procedure yields them. A procedure that returns no rows
        /// gives an empty list. Any SQL or mapping exception propagates to the caller, and no
        /// partial list is returned.
        /// </summary>
        public async Task<List<MAOAnalisisCarteraRegion>> AnalisisCarteraRegion(PAnalisisCartera parametros)
        {

            List<MAOAnalisisCarteraRegion> lista = new List<MAOAnalisisCarteraRegion>();
            using (var sql = new SqlConnection(cn.cadenaSQL()))
            {
                using (var cmd = new SqlCommand("sp_CAR_Recupera_Analisis_Cartera", sql))
                {
                    await sql.OpenAsync();
                    cmd.CommandType = CommandType.StoredProcedure;

                    // Each PAnalisisCartera property is bound by parameter name, so these names
                    // must match the procedure's declaration. AddWithValue infers the SQL type
                    // from the CLR value, so fecha1 and fecha2 are sent as datetime.
                    cmd.Parameters.AddWithValue("@Nivel", parametros.nivel);
                    cmd.Parameters.AddWithValue("@Nivel_Cartera", parametros.nivelCartera);
                    cmd.Parameters.AddWithValue("@id_empresa", parametros.id_empresa);
                    cmd.Parameters.AddWithValue("@plaza", parametros.plaza);
                    cmd.Parameters.AddWithValue("@id_sucursal", parametros.id_sucursal);
                    cmd.Parameters.AddWithValue("@id_coordinador", parametros.id_coordinador);
                    cmd.Parameters.AddWithValue("@id_cliente", parametros.id_cliente);
                    cmd.Parameters.AddWithValue("@fecha1", parametros.fecha1);
                    cmd.Parameters.AddWithValue("@fecha2", parametros.fecha2);
                    cmd.Parameters.AddWithValue("@Orden", parametros.orden);
                    cmd.Parameters.AddWithValue("@Antiguedad", parametros.antiguedad);
                    cmd.Parameters.AddWithValue("@id_usuario", parametros.id_usuario);

                    // Only the first result set is read, because NextResult is never called; the
                    // reader is disposed before the connection.
                    using (var item = await cmd.ExecuteReaderAsync())
                    {
                        while (await item.ReadAsync())
                        {
                            // Each cast unboxes the column value, so the Int32 columns must be
                            // exactly int and the others decimal or money. A NULL column arrives
                            // as DBNull, and the cast then throws InvalidCastException. A missing
                            // column name throws IndexOutOfRangeException.
                            lista.Add(new MAOAnalisisCarteraRegion
                            {
                                id_empresa = (string)item["id_empresa"],
                                plaza = (string)item["plaza"],
                                Can_Total = (Int32)item["Can_Total"],
                                Saldo_Total = (decimal)item["Saldo_Total"],
                                Vencido_Total = (decimal)item["Vencido_Total"],
                                Porc_Vencido_Total = (decimal)item["Porc_Vencido_Total"],
                                Saldo_Total_Ant = (decimal)item["Saldo_Total_Ant"],
                                Saldo_Vencido_Ant = (decimal)item["Saldo_Vencido_Ant"],
                                Variacion_Saldo = (decimal)item["Variacion_Saldo"],
                                Variacion_Vencido = (decimal)item["Variacion_Vencido"],
                                Saldos_PorCobrar93 = (decimal)item["Saldos_PorCobrar93"],
                                clientes_PorCobrar93 = (Int32)item["clientes_PorCobrar93"],
                                Cobranza93 = (decimal)item["Cobranza93"],
                                PorCobrar93 = (decimal)item["PorCobrar93"],
                                Saldos_PorCobrar99 = (decimal)item["Saldos_PorCobrar99"],
                                Cobranza99 = (decimal)item["Cobranza99"],
                                PorCobrar99 = (decimal)item["PorCobrar99"],
                                Meta93 = (decimal)item["Meta93"],
                                Meta99 = (decimal)item["Meta99"],
                                Cartera_Riesgo = (decimal)item["Cartera_Riesgo"],
                                Can0 = (Int32)item["Can0"],
                                Saldo0 = (decimal)item["Saldo0"],
                                Can1 = (Int32)item["Can1"],
                                Saldo1 = (decimal)item["Saldo1"],
                                Vencido1 = (decimal)item["Vencido1"],
                                Can2 = (Int32)item["Can2"],
                                Saldo2 = (decimal)item["Saldo2"],
                                Vencido2 = (decimal)item["Vencido2"],
                                Can3 = (Int32)item["Can3"],
                                Saldo3 = (decimal)item["Saldo3"],
                                Vencido3 = (decimal)item["Vencido3"],
                                Can5 = (Int32)item["Can5"],
                                Saldo5 = (decimal)item["Saldo5"],
                                Vencido5 = (decimal)item["Vencido5"]
                            });

                        }
                    }
                }



            }
            // By this point the reader and the connection are closed, so the caller receives only
            // materialised objects.
            return lista;

        }
    }
}
