/*
 * Handles a POST at api/turnoAclaracion by passing the PTurnoDV body to
 * DAOturnoAclaracion.TraeTurnoAclaracion and returning its list.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Cors;

namespace GalneRa.Controllers
{
    /// <summary>
    /// Applies the CORS policy registered as MyAllowedOrigins, which governs which browser origins
    /// may call this endpoint.
    /// </summary>
    [EnableCors("MyAllowedOrigins")]
    [ApiController]
    [Route("api/turnoAclaracion")]
    public class TurnoAclaracionController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOturnoAclaracion>>> Post([FromBody] PTurnoDV parametros)
        {
            DAOturnoAclaracion dAOturnoAclaracion = new DAOturnoAclaracion();

            var resultado = await dAOturnoAclaracion.TraeTurnoAclaracion(parametros);

            return resultado;
        }
    }
}
