/*
 * Wraps a single nullable vale string.
 */
namespace GalneRa.Modelo
{
    public class PTurnoVale
    {
        public string? vale { get; set; }
  

    }
}
