/*
 * Reads the CadenaSQL connection string from appsettings.json once, on first use, into a static
 * field; cadenaSQL returns it, or an empty string when the entry is absent.
 */
using Microsoft.Extensions.Configuration;

namespace GalneRa.Conexion
{
    public class ConexionDB
    {
        private static readonly string cadena = new ConfigurationBuilder()
            .SetBasePath(AppContext.BaseDirectory)
            .AddJsonFile("appsettings.json")
            .Build()
            .GetConnectionString("CadenaSQL") ?? string.Empty;

        public string cadenaSQL()
        {
            return cadena;
        }
    }
}
