/*
 * Wraps a single estatus string; MAOTurnoValidaVale holds a list of these.
 */
namespace GalneRa.Modelo
{
    public class MAOEstatusVale
    {
        public string estatus { get; set; }
    }
}
