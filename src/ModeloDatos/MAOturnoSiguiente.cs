/*
 * Holds seven values. estatus and orden are ints, and fecha is a DateTime, so unset they read zero
 * and DateTime.MinValue.
 */
namespace GalneRa.Modelo
{
    public class MAOturnoSiguiente
    {
        public string id_sucursal { get; set; }
        public string? turno { get; set; }
        public string? modulo { get; set; }
        public string tipo { get; set; }
        public int estatus { get; set; }
        public DateTime fecha { get; set; }
        public int orden { get; set; }

    }
}
