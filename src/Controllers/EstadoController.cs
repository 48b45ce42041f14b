/*
 * Serves a GET at api/estados with no parameters and returns the list from DAOEstado.TraeEstados.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/estados")]
    public class EstadoController : ControllerBase
    {
        [HttpGet]
        public async Task<ActionResult<List<MAOEstado>>> Get()
        {
            DAOEstado dAOEstado= new DAOEstado();

            // The list becomes a 200 response with a JSON array.
            var resultado = await dAOEstado.TraeEstados();

            return resultado;
        }
    }
}
