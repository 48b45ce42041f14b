/*
 * Aplicacion hosts Program in memory with WebApplicationFactory, and through IClassFixture each
 * test class gets one instance whose HttpClient all of its tests share. Post and Get put api/ in
 * front of the route and return the raw JsonElement, so tests read fields by name. The turno
 * helpers always send tipoTurno 1 and fill in the other fields those endpoints take.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;

namespace GalneRa.Tests
{
    // The program's own pipeline, reached over HTTP; the database stand-in must be running (README).
    public sealed class Aplicacion : IDisposable
    {
        readonly WebApplicationFactory<Program> fabrica = new();

        public HttpClient Cliente() => fabrica.CreateClient();

        public void Dispose() => fabrica.Dispose();
    }

    public abstract class Api(Aplicacion aplicacion) : IClassFixture<Aplicacion>
    {
        protected readonly HttpClient cliente = aplicacion.Cliente();

        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes; keeping the first nine after a T
        /// makes a ten-character id, so each call names a branch that no earlier run has used.
        /// </summary>
        protected static string SucursalNueva() => "T" + Guid.NewGuid().ToString("N")[..9];

        protected async Task<JsonElement> Post(string ruta, object cuerpo)
        {
            var respuesta = await cliente.PostAsJsonAsync("api/" + ruta, cuerpo);
            // Any non-2xx status throws here, so tests that expect 400 call cliente directly
            // instead.
            respuesta.EnsureSuccessStatusCode();
            return await respuesta.Content.ReadFromJsonAsync<JsonElement>();
        }

        protected Task<JsonElement> Get(string ruta) => cliente.GetFromJsonAsync<JsonElement>("api/" + ruta);

        /// <summary>
        /// JsonElement.ToString gives a string's text without quotes and a number's raw text, so a
        /// number 6 comes back as "6".
        /// </summary>
        protected static string[] Campo(JsonElement lista, string campo) =>
            lista.EnumerateArray().Select(e => e.GetProperty(campo).ToString()).ToArray();

        protected Task<JsonElement> TurnoCF(string sucursal) => Post("turnoCF", new { id_sucursal = sucursal, tipoTurno = 1, tipoCliente = 1 });

        protected Task<JsonElement> TurnoDV(string ruta, string sucursal, string dv) =>
            Post(ruta, new { id_sucursal = sucursal, tipoTurno = 1, tipoCliente = 2, dv });

        /// <summary>
        /// With turno null no turno is closed; passing the turno last called is how the tests move
        /// on to the next one.
        /// </summary>
        protected Task<JsonElement> SiguienteCaja(string sucursal, string caja, string? turno = null) =>
            Post("turnoSiguienteCaja", new { id_sucursal = sucursal, tipoTurno = 1, caja, nombre = "María Pérez", puesto = "P01", turno, accion = "ATENDIDO" });

        protected Task<JsonElement> SiguienteCoordinador(string sucursal, string coordinador, string? turno = null) =>
            Post("turnoSiguienteCoordinador", new { id_sucursal = sucursal, tipoTurno = 1, id_coordinador = coordinador, nombre = "Benito Ruiz", puesto = "P02", turno, accion = "ATENDIDO" });
    }
}
