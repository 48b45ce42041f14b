/*
 * Wraps a single non-nullable id_sucursal string.
 */
namespace GalneRa.Modelo
{
    public class PTurnoSucursal
    {
        public string id_sucursal { get; set; }
    }
}
