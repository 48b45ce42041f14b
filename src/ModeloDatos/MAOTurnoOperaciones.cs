/*
 * Wraps a single Int32 respuesta, which is zero when left unset.
 */
namespace GalneRa.Modelo
{
    public class MAOTurnoOperaciones
    {
        public Int32 respuesta { get; set; }
    }
}
