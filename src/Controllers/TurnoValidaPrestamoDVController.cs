/*
 * Serves POST api/turnoValidaPrestamoDV: the body binds to PDV rather than a PTurno type, and the
 * list from TurnoValidaPrestamoDV on a new DAOTurnoValidaPrestamoDV is returned as the response.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/turnoValidaPrestamoDV")]
    public class TurnoValidaPrestamoDVController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOTurnoValidaPrestamoDV>>> Post([FromBody] PDV parametros)
        {
            DAOTurnoValidaPrestamoDV dAOTurnoValidaPrestamoDV = new DAOTurnoValidaPrestamoDV();

            var resultado = await dAOTurnoValidaPrestamoDV.TurnoValidaPrestamoDV(parametros);

            return resultado;
        }
    }
}
