/*
 * Result row of DAOAnalisisCarteraRegion: each of the thirty-four properties is filled from the
 * result column of the same name. Renaming a property therefore also requires changing the DAO's
 * initializer. The int properties need int columns, and the decimal ones need decimal or money
 * columns.
 */
namespace GalneRa.Modelo
{
    public class MAOAnalisisCarteraRegion
    {
        public string? id_empresa { get; set; }
        public string? plaza { get; set; }
        public int Can_Total { get; set; }
        public decimal Saldo_Total { get; set; }
        public decimal Vencido_Total { get; set; }
        public decimal Porc_Vencido_Total { get; set; }
        public decimal Saldo_Total_Ant { get; set; }
        public decimal Saldo_Vencido_Ant { get; set; }
        public decimal Variacion_Saldo { get; set; }
        public decimal Variacion_Vencido { get; set; }
        public decimal Saldos_PorCobrar93 { get; set; }
        public int clientes_PorCobrar93 { get; set; }
        public decimal Cobranza93 { get; set; }
        public decimal PorCobrar93 { get; set; }
        public decimal Saldos_PorCobrar99 { get; set; }
        public decimal Cobranza99 { get; set; }
        public decimal PorCobrar99 { get; set; }
        public decimal Meta93 { get; set; }
        public decimal Meta99 { get; set; }
        public decimal Cartera_Riesgo { get; set; }
        /// <summary>
        /// The numbered groups run 0, 1, 2, 3 and 5, and group 0 has no Vencido value, matching the
        /// columns the DAO reads.
        /// </summary>
        public int Can0 { get; set; }
        public decimal Saldo0 { get; set; }
        public int Can1 { get; set; }
        public decimal Saldo1 { get; set; }
        public decimal Vencido1 { get; set; }
        public int Can2 { get; set; }
        public decimal Saldo2 { get; set; }
        public decimal Vencido2 { get; set; }
        public int Can3 { get; set; }
        public decimal Saldo3 { get; set; }
        public decimal Vencido3 { get; set; }
        public int Can5 { get; set; }
        public decimal Saldo5 { get; set; }
        public decimal Vencido5 { get; set; }
    }
}
