/*
 * Pairs a nullable id_coordinador string with a nombre string.
 */
namespace GalneRa.Modelo
{
    public class MAOCoordinadores
    {
        public string? id_coordinador { get; set; }
        public string nombre { get; set; }
    }
}
