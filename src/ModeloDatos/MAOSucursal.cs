/*
 * Holds three nullable strings: Clave, IdSucursal and Voficina.
 */
namespace GalneRa.Modelo
{
    public class MAOSucursal
    {
        public string? Clave { get; set; }
        public string? IdSucursal { get; set; }
        public string? Voficina { get; set; }
    }
}
