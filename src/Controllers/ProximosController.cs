/*
 * Handles a POST at api/proximosTurno by passing the PProximo body to DAOProximos.TraeProximo and
 * returning its list.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/proximosTurno")]
    public class ProximosController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOProximos>>> Post([FromBody] PProximo parametros)
        {
            DAOProximos dAOProximos = new DAOProximos();

            var resultado = await dAOProximos.TraeProximo(parametros);

            // Converted implicitly to a 200 response with a JSON array.
            return resultado;
        }
    }
}
