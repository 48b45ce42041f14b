/*
 * Filters for DAOColonia.TraeColonia; a null municipio or cp is sent as DBNull.
 */
namespace GalneRa.Modelo
{
    public class PColonia
    {
        public string estado { get; set; }
        public string? municipio { get; set; }
        public int? cp { get; set; }

    }
}
