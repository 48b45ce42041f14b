/*
 * Holds three optional values: tipo is a nullable int, and the others are nullable strings.
 */
namespace GalneRa.Modelo
{
    public class PProximo
    {
        public string? id_sucursal { get; set; }
        public int? tipo { get; set; }
        public string? id_coordinador { get; set; }

    }
}
