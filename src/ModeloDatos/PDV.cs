/*
 * Wraps a single int dv, whereas PTurnoDV holds dv as a string.
 */
namespace GalneRa.Modelo
{
    public class PDV
    {
        public int dv { get; set; }
 
    }
}
