/*
 * Holds id_municipio as an Int16, so its values cannot exceed 32767.
 */
namespace GalneRa.Modelo
{
    public class MAOMunicipio
    {
        public Int16 id_municipio { get; set; }
        public string municipio { get; set; }
    }
}
