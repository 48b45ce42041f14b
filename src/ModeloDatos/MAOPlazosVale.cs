/*
 * Wraps one int plazo; MAOTurnoValidaVale holds a list of these.
 */
namespace GalneRa.Modelo
{
    public class MAOPlazosVale
    {
        public int plazo { get; set; }
    }
}
