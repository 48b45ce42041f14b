/*
 * Serves a GET at api/coordinadorVOficina with no input, returning whatever
 * DAOCoordinadores.TraeCoordinadoresVOficina returns.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/coordinadorVOficina")]
    public class CoordinadorController : ControllerBase
    {
        [HttpGet]
        public async Task<ActionResult<List<MAOCoordinadores>>> Get()
        {
            DAOCoordinadores dAOCoordinadores = new DAOCoordinadores();

            // The awaited list becomes a 200 response with a JSON array.
            var resultado = await dAOCoordinadores.TraeCoordinadoresVOficina();

            return resultado;
        }
    }
}
