/*
 * Handles a POST at api/turnoActual by passing the PTurnoActual body to
 * DAOTurnoActual.TraeTurnoActual and returning its list.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    /// <summary>
    /// Applies the CORS policy registered as MyAllowedOrigins to this controller's endpoint.
    /// </summary>
    [EnableCors("MyAllowedOrigins")]
    [ApiController]
    [Route("api/turnoActual")]
    public class TurnoActualController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOturnoActual>>> Post([FromBody] PTurnoActual parametros)
        {
            DAOTurnoActual dAOTurnoActual= new DAOTurnoActual();

            var resultado = await dAOTurnoActual.TraeTurnoActual(parametros);

            return resultado;
        }
    }
}
