/*
 * Handles POST api/turnoOperaciones by binding the JSON body to PTurnoOperaciones and passing it
 * to TraeOperaciones on a fresh DAOTurnoOperaciones; [ApiController] answers an unbindable body
 * with 400 before Post runs.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/turnoOperaciones")]
    public class TurnoOperacionesController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOTurnoOperaciones>>> Post([FromBody] PTurnoOperaciones parametros)
        {
            DAOTurnoOperaciones dAOTurnoOperaciones = new DAOTurnoOperaciones();

            var resultado = await dAOTurnoOperaciones.TraeOperaciones(parametros);

            return resultado;
        }
    }
}
