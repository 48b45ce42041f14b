/*
 * Input for DAOClienteFinal.InsertaClienteFinal: every one of the thirty-six properties is bound
 * to the stored-procedure parameter of the same name, in the same order as declared here. Adding a
 * property therefore also needs a matching AddWithValue call and a matching procedure argument.
 * Otherwise the new value is never sent.
 */
namespace GalneRa.Modelo
{
    public class PClienteFinal
    {
        public string id_empresa { get; set; }
        public string id_sucursal { get; set; }
        public string id_cliente { get; set; }
        public string cliente_final { get; set; }
        public string referencia { get; set; }
        public string tipo { get; set; }
        public string estatus { get;set; }
        public string nombre_cli { get; set; }
        public string nombre { get; set; }
        /// <summary>
        /// These nullable properties may be left null. Such parameters reach SqlClient with a null
        /// Value, which it treats as not supplied, so the procedure's own default for that argument
        /// decides what is stored.
        /// </summary>
        public string? adicional { get; set; }
        public string apaterno { get; set; }
        public string amaterno { get; set; }
        public string? nomcorto { get; set; }
        public string? direccion { get; set; }
        public string? entrecalles { get; set; }
        public string? colonia { get; set; }
        public string? municipio { get; set; }
        public string? ciudad { get; set; }
        public string? edo { get; set; }
        public string? pais { get; set; }
        public string? cpostal { get; set; }
        public string? rfc { get; set; }
        public string? telefono { get; set; }
        public string? telefono2 { get; set; }
        public string? email { get; set; }
        public string? internet { get; set; }
        public string? fax { get; set; }
        public string? contacto { get; set; }
        public string? observaciones { get; set; }
        public string? id_usuario { get; set; }
        public string? id_banco { get; set; }
        public string? tipo_banco { get; set; }
        public string? cuenta_banco { get; set; }
        public string? curp { get; set; }
        public string? beneficiario { get; set; }
        public string? parentesco { get; set; }


    }
}
