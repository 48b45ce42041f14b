/*
 * Pairs an int id_estado with the estado name string.
 */
namespace GalneRa.Modelo
{
    public class MAOEstado
    {
        public int id_estado { get; set; }
        public string estado { get; set; }
    }
}
