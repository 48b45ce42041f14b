/*
 * Carries ten string properties: id_empresa, id_usuario and contrasena1 are declared non-nullable,
 * and the other seven may be null. MAOLogin repeats id_usuario and contrasena1.
 */
namespace GalneRa.Modelo
{
    public class MAOusuario
    {
        public string id_empresa { get; set; }
        public string id_usuario { get; set; }
        public string contrasena1 { get; set; }
        public string? usuario { get; set; }
        public string? perfil { get; set; }
        public string? imei { get; set; }
        public string? sucursal { get; set; }
        public string? modulo { get; set; }
        public string? nombre { get; set; }
        public string? id_puesto { get; set; }
    }
}
