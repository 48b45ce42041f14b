/*
 * Holds a non-nullable id_sucursal plus nullable turno and modulo strings.
 */
namespace GalneRa.Modelo
{
    public class MAOturnoSucursal
    {
        public string id_sucursal { get; set; }
        public string? turno { get; set; }
        public string? modulo { get; set; }
 
    }
}
