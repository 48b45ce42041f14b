/*
 * Has the same fields as PTurnoCF, plus a non-nullable dv string.
 */
namespace GalneRa.Modelo
{
    public class PTurnoDV
    {
        public string id_sucursal { get; set; }
        public int tipoTurno { get; set; }
        public int tipoCliente { get; set; }
        public string dv { get; set; }

    }
}
