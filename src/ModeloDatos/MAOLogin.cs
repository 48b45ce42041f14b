namespace GalneRa.Modelo
{
    /// <summary>
    /// Holds id_usuario, contrasena1 and sucursal together, all three as strings.
    /// </summary>
    public class MAOLogin
    {
        public string id_usuario { get; set; }
        public string contrasena1 { get; set; }
        public string sucursal { get; set; }
    }
}
