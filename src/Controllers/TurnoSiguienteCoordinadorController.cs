/*
 * Exposes POST api/turnoSiguienteCoordinador, which binds the body to PTurnoSiguienteCoordinador
 * and returns the MAOturnoSiguiente list from TraeTurnoSiguienteCoordinador; it shares that result
 * type with the turnoSiguienteCaja endpoint, and no state is kept between requests.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/turnoSiguienteCoordinador")]
    public class TurnoSiguienteCoordinadorController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOturnoSiguiente>>> Post([FromBody] PTurnoSiguienteCoordinador parametros)
        {
            DAOturnoSiguienteCoordinador dAOturnoSiguienteCoordinador = new DAOturnoSiguienteCoordinador();

            var resultado = await dAOturnoSiguienteCoordinador.TraeTurnoSiguienteCoordinador(parametros);

            return resultado;
        }
    }
}
