using Microsoft.Extensions.Configuration;

namespace GalneRa.Conexion
{
    public class ConexionDB
    {
        private string cadena = string.Empty;

        public ConexionDB()
        {
            var configuracion = new ConfigurationBuilder()
                .SetBasePath(AppContext.BaseDirectory)
                .AddJsonFile("appsettings.json")
                .Build();

            cadena = configuracion.GetConnectionString("CadenaSQL") ?? string.Empty;
        }

        public string cadenaSQL()
        {
            return cadena;
        }
    }
}
