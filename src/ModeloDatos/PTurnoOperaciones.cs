/*
 * Holds two nullable strings, usuario and estatus.
 */
namespace GalneRa.Modelo
{
    public class PTurnoOperaciones
    {
        public string? usuario { get; set; }
        public string? estatus { get; set; }

    }
}
