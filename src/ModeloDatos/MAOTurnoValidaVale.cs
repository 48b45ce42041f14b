/*
 * Groups three nullable lists, of MAOClienteVale, MAOEstatusVale and MAOPlazosVale, into one
 * result.
 */
namespace GalneRa.Modelo
{
    public class MAOTurnoValidaVale
    {
        public List<MAOClienteVale>? clienteVale { get; set; }
        public List<MAOEstatusVale>? estatusVale { get; set; }
        public List<MAOPlazosVale>? plazosVale { get; set; }
    
    }
}
