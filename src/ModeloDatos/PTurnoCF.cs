/*
 * Holds id_sucursal plus two int codes, tipoTurno and tipoCliente.
 */
namespace GalneRa.Modelo
{
    public class PTurnoCF
    {
        public string id_sucursal { get; set; }
        public int tipoTurno { get; set; }
        public int tipoCliente { get; set; }

    }
}
