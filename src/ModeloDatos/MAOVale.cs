/*
 * Holds estatusVale, an int idCliente and nombreCliente; both strings may be null.
 */
namespace GalneRa.Modelo
{
    public class MAOVale
    {
        public string? estatusVale { get; set; }
        public int idCliente { get; set; }
        public string? nombreCliente { get; set; }
    }
}
