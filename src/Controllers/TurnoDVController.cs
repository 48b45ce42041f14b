/*
 * Serves POST api/turnoDV: the JSON body binds to PTurnoDV, a DAOTurnoDV created per request runs
 * TraeTurnoDV, and the resulting list is returned as the response.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/turnoDV")]
    public class TurnoDVController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOturnoDV>>> Post([FromBody] PTurnoDV parametros)
        {
            DAOTurnoDV dAOTurnoDV = new DAOTurnoDV();

            var resultado = await dAOTurnoDV.TraeTurnoDV(parametros);

            return resultado;
        }
    }
}
