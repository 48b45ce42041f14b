/*
 * Has the same shape as PTurnoSiguienteCaja, except that id_coordinador replaces caja. id_sucursal
 * and the int tipoTurno are the only non-nullable values.
 */
namespace GalneRa.Modelo
{
    public class PTurnoSiguienteCoordinador
    {
        public string id_sucursal { get; set; }
        public int tipoTurno { get; set; }
        public string? id_coordinador { get; set; }
        public string? nombre { get; set; }
        public string? puesto { get; set; }
        public string? turno { get; set; }
        public string? accion { get; set; }
    }
}
