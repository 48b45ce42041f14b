/*
 * Holds nullable vale and serie strings plus a decimal monto.
 */
namespace GalneRa.Modelo
{
    public class PTurnoValidaVale
    {
        public string? vale { get; set; }
        public string? serie { get; set; }
        public decimal monto { get; set; }


    }
}
