/*
 * Holds two nullable strings, id_sucursal and modulo.
 */
namespace GalneRa.Modelo
{
    public class PTurnoActual
    {
        public string? id_sucursal { get; set; }
        public string? modulo { get; set; }

    }
}
