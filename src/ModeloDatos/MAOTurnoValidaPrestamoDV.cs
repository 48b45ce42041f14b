/*
 * Holds two decimal amounts, a nullable estatus string and an Int32 creditoActivo.
 */
namespace GalneRa.Modelo
{
    public class MAOTurnoValidaPrestamoDV
    {
        public decimal limite { get; set; }
        public decimal prestamo { get; set; }
        public string? estatus { get; set; }
        public Int32 creditoActivo { get; set; }
 
    }
}
