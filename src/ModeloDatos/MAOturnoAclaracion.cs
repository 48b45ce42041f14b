/*
 * Has the same six properties as MAOturnoCF and MAOturnoDV; only id_cliente is declared
 * non-nullable, and the rest may be null.
 */
namespace GalneRa.Modelo
{
    public class MAOturnoAclaracion
    {
        public string id_cliente { get; set; }
        public string? nombreDistribuidor { get; set; }
        public string? tipo { get; set; }
        public string? estatus { get; set; }
        public string? nombreCoordinador { get; set; }
        public string? turno { get; set; }

    }
}
