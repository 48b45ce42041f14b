/*
 * Pairs a nombre string with an estatus string; MAOTurnoValidaVale lists these.
 */
namespace GalneRa.Modelo
{
    public class MAOClienteVale
    {
        public string nombre { get; set; }
        public string estatus { get; set; }
    }
}
