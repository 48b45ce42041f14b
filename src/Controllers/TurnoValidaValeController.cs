/*
 * Serves POST api/turnoValidaVale: the JSON body binds to PTurnoValidaVale, a new
 * DAOTurnoValidaVale validates it, and the list it returns becomes the response.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/turnoValidaVale")]
    public class TurnoValidaValeController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOTurnoValidaVale>>> Post([FromBody] PTurnoValidaVale parametros)
        {
            DAOTurnoValidaVale dAOTurnoValidaVale = new DAOTurnoValidaVale();

            var resultado = await dAOTurnoValidaVale.TurnoValidaVale(parametros);

            // The list converts implicitly to ActionResult, so it is sent with status 200.
            return resultado;
        }
    }
}
