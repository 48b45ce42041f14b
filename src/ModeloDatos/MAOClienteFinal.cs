/*
 * One outcome row from DAOClienteFinal: an int regresa and msj text.
 */
namespace GalneRa.Modelo
{
    public class MAOClienteFinal
    {
        public int regresa { get; set; }
        public string msj { get; set; }
    }
}
