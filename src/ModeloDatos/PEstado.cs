/*
 * Wraps a single int id_estado, which is zero when left unset.
 */
namespace GalneRa.Modelo
{
    public class PEstado
    {
        public int id_estado { get; set; }
      

    }
}
