/*
 * Handles a POST at api/colonias by passing the PColonia body to DAOColonia.TraeColonia and
 * returning the list it yields.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/colonias")]
    public class ColoniaController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOColonia>>> Post([FromBody] PColonia parametros)
        {
            // Created per request, with no shared state.
            DAOColonia dAOColonia = new DAOColonia();

            var resultado = await dAOColonia.TraeColonia(parametros);

            return resultado;
        }
    }
}
