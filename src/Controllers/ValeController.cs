/*
 * Serves POST api/turnoVale: the body binds to PTurnoVale, and the list from a fresh DAOVale's
 * TraeTurnoVale call is returned as the response.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/turnoVale")]
    public class ValeController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOVale>>> Post([FromBody] PTurnoVale parametros)
        {
            DAOVale dAOVale = new DAOVale();

            var resultado = await dAOVale.TraeTurnoVale(parametros);

            return resultado;
        }
    }
}
