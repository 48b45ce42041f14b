/*
 * Pairs a nullable id_region string with a nullable region name.
 */
namespace GalneRa.Modelo
{
    public class MAORegiones
    {
        public string? id_region { get; set; }
        public string? region { get; set; }
    }
}
