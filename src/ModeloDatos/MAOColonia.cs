/*
 * Row type for DAOColonia.TraeColonia, which fills only id_asentamiento and asentamiento; the
 * other five properties keep their defaults there.
 */
namespace GalneRa.Modelo
{
    public class MAOColonia
    {
        public int regresa { get; set; }
        public string msj { get; set; }
        public int id_estado { get; set; }
        public int id_municipio { get; set; }
        public int id_asentamiento { get; set; }
        public string? asentamiento { get; set; }
        public int cp { get; set; }
    }
}
