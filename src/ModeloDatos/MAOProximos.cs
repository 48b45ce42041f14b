/*
 * Holds four values: orden is an int, and the other three are nullable strings.
 */
namespace GalneRa.Modelo
{
    public class MAOProximos
    {
        public string? turno { get; set; }
        public int orden{ get; set; }
        public string? nivel { get; set; }
        public string? tipoTurno { get; set; }

    }
}
