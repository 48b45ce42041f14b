/*
 * Filter set that DAOAnalisisCarteraRegion passes one-for-one into its twelve procedure
 * parameters. fecha1 and fecha2 must be set, because the default DateTime.MinValue lies outside
 * SQL Server's datetime range.
 */
namespace GalneRa.Modelo
{
    public class PAnalisisCartera
    {
        public int nivel { get; set; }
        public int nivelCartera { get; set; }
        public string? id_empresa { get; set; }
        public string? plaza { get; set; }
        public string? id_sucursal { get; set; }
        public int id_coordinador { get; set; }
        public string? id_cliente { get; set; }
        public DateTime fecha1 { get; set; }
        public DateTime fecha2 { get; set; }
        public int orden { get; set; }
        public string? antiguedad { get; set; }
        public string? id_usuario { get; set; }

    }
}
