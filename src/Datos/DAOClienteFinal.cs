/*
 * Inserts a final client record by calling sp_Inserta_ClienteFinal_API with all thirty-six fields
 * of a PClienteFinal. It returns whatever rows the procedure selects back, each read as a regresa
 * code and a msj text. Each call opens a fresh SqlConnection from ConexionDB.cadenaSQL(), binds
 * the parameters and reads the first result set. The using blocks close the reader and the
 * connection before the method returns.
 */
using GalneRa.Conexion;
using GalneRa.Modelo;
using System.Data;
using System.Data.SqlClient;

namespace GalneRa.Datos
{
    public class DAOClienteFinal
    {
        /// <summary>
        /// Supplies the connection string for each call; nothing else about the connection is kept
        /// between calls.
        /// </summary>
        ConexionDB cn = new ConexionDB();
        /// <summary>
        /// The insert's outcome is reported only through the returned rows. A procedure that
        /// selects nothing yields an empty list. A SqlException raised by the procedure propagates
        /// instead of becoming a list entry.
        /// </summary>
        public async Task<List<MAOClienteFinal>> InsertaClienteFinal(PClienteFinal parametros)
        {

            List<MAOClienteFinal> lista = new List<MAOClienteFinal>();
            using (var sql = new SqlConnection(cn.cadenaSQL()))
            {
                using (var cmd = new SqlCommand("sp_Inserta_ClienteFinal_API", sql))
                {
                    await sql.OpenAsync();
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Parameters are bound by name, so their order here does not matter, but every
                    // name must exist in the procedure. A null property gives a parameter whose
                    // Value is null, which SqlClient treats as not supplied. In that case the
                    // procedure's default for that argument applies, or the call fails.
                    cmd.Parameters.AddWithValue("@id_empresa",parametros.id_empresa);
                    cmd.Parameters.AddWithValue("@id_sucursal", parametros.id_sucursal);
                    cmd.Parameters.AddWithValue("@id_cliente",parametros.id_cliente);
                    cmd.Parameters.AddWithValue("@cliente_final", parametros.cliente_final);
                    cmd.Parameters.AddWithValue("@referencia", parametros.referencia);
                    cmd.Parameters.AddWithValue("@tipo", parametros.tipo);
                    cmd.Parameters.AddWithValue("@estatus", parametros.estatus);
                    cmd.Parameters.AddWithValue("@nombre_cli", parametros.nombre_cli);
                    cmd.Parameters.AddWithValue("@nombre",parametros.nombre);
                    cmd.Parameters.AddWithValue("@adicional", parametros.adicional);
                    cmd.Parameters.AddWithValue("@apaterno", parametros.apaterno);
                    cmd.Parameters.AddWithValue("@amaterno", parametros.amaterno);
                    cmd.Parameters.AddWithValue("@nomcorto", parametros.nomcorto);
                    cmd.Parameters.AddWithValue("@direccion", parametros.direccion);
                    cmd.Parameters.AddWithValue("@entrecalles", parametros.entrecalles);
                    cmd.Parameters.AddWithValue("@colonia", parametros.colonia);
                    cmd.Parameters.AddWithValue("@municipio", parametros.municipio);
                    cmd.Parameters.AddWithValue("@ciudad", parametros.ciudad);
                    cmd.Parameters.AddWithValue("@edo", parametros.edo);
                    cmd.Parameters.AddWithValue("@pais", parametros.pais);
                    cmd.Parameters.AddWithValue("@cpostal", parametros.cpostal);
                    cmd.Parameters.AddWithValue("@rfc", parametros.rfc);
                    cmd.Parameters.AddWithValue("@telefono", parametros.telefono);
                    cmd.Parameters.AddWithValue("@telefono2", parametros.telefono2);
                    cmd.Parameters.AddWithValue("@email", parametros.email);
                    cmd.Parameters.AddWithValue("@internet", parametros.internet);
                    cmd.Parameters.AddWithValue("@fax", parametros.fax);
                    cmd.Parameters.AddWithValue("@contacto", parametros.contacto);
                    cmd.Parameters.AddWithValue("@observaciones", parametros.observaciones);
                    cmd.Parameters.AddWithValue("@id_usuario", parametros.id_usuario);
                    cmd.Parameters.AddWithValue("@id_banco", parametros.id_banco);
                    cmd.Parameters.AddWithValue("@tipo_banco", parametros.tipo_banco);
                    cmd.Parameters.AddWithValue("@cuenta_banco", parametros.cuenta_banco);
                    cmd.Parameters.AddWithValue("@curp", parametros.curp);
                    cmd.Parameters.AddWithValue("@beneficiario", parametros.beneficiario);
                    cmd.Parameters.AddWithValue("@parentesco", parametros.parentesco);
                  

                    // Only the first result set is read, because NextResult is never called.
                    using (var item = await cmd.ExecuteReaderAsync())
                    {
                        while (await item.ReadAsync())
                        {
                            // regresa must come back as an int column and msj as non-NULL text; a
                            // NULL in either makes the cast throw InvalidCastException.
                            lista.Add(new MAOClienteFinal
                            {
                                regresa = (int)item["regresa"],
                                msj = (string)item["msj"]

                            });

                        }
                    }
                }



            }
            return lista;

        }

    }
}
