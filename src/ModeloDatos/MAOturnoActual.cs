/*
 * Holds three nullable strings: turno, modulo and nombreModulo.
 */
namespace GalneRa.Modelo
{
    public class MAOturnoActual
    {
        public string? turno { get; set; }
        public string? modulo { get; set; }
        public string? nombreModulo { get; set; }

    }
}
