/*
 * Serves a GET at api/regionesVOficina with no input and returns the list from
 * DAORegiones.TraeRegionesVOficina.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/regionesVOficina")]
    public class RegionController : ControllerBase
    {
        [HttpGet]
        public async Task<ActionResult<List<MAORegiones>>> Get()
        {
            DAORegiones dAORegiones = new DAORegiones();

            var resultado = await dAORegiones.TraeRegionesVOficina();

            // The list becomes a 200 response with a JSON array.
            return resultado;
        }
    }
}
