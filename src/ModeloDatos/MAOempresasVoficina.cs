/*
 * Pairs a nullable clave string with a nullable id_empresa string.
 */
namespace GalneRa.Modelo
{
    public class MAOempresasVoficina
    {
        public string? clave { get; set; }
        public string? id_empresa { get; set; }
    }
}
