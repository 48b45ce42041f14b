/*
 * Handles a POST at api/municipios; the body binds to PEstado and is passed to
 * DAOMunicipio.TraeMunicipios.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/municipios")]
    public class MunicipioController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOMunicipio>>> Post([FromBody] PEstado parametros)
        {
            DAOMunicipio dAOMunicipio = new DAOMunicipio();

            var resultado = await dAOMunicipio.TraeMunicipios(parametros);

            // The returned list becomes a 200 response with a JSON array.
            return resultado;
        }
    }
}
