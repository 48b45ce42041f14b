/*
 * Serves POST api/turnoCF: the JSON body binds to PTurnoCF, a new DAOTurnoCF made per request runs
 * TraeTurnoCF, and its list becomes the response body.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/turnoCF")]
    public class TurnoCFController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOturnoCF>>> Post([FromBody] PTurnoCF parametros)
        {
            DAOTurnoCF dAOTurnoCF = new DAOTurnoCF();

            var resultado = await dAOTurnoCF.TraeTurnoCF(parametros);

            return resultado;
        }
    }
}
