/*
 * Exposes a POST endpoint at api/analisisCartera that passes the request body straight to
 * DAOAnalisisCarteraRegion.AnalisisCarteraRegion and returns its list.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/analisisCartera")]
    public class AnalisisCarteraController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOAnalisisCarteraRegion>>> Post([FromBody] PAnalisisCartera parametros)
        {
            DAOAnalisisCarteraRegion dAOAnalisisCarteraRegion = new DAOAnalisisCarteraRegion();

            var resultado = await dAOAnalisisCarteraRegion.AnalisisCarteraRegion(parametros);

            // The list converts implicitly to ActionResult, so the client gets 200 with a JSON
            // array.
            return resultado;
        }
    }
}
