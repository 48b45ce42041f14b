/*
 * Exposes POST api/turnoSiguienteCaja: it binds the body to PTurnoSiguienteCaja, awaits
 * TraeTurnoSiguienteCaja on a DAOturnoSiguienteCaja created per request, and returns the
 * MAOturnoSiguiente list, which implicitly becomes the 200 response.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/turnoSiguienteCaja")]
    public class TurnoSiguienteCajaController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOturnoSiguiente>>> Post([FromBody] PTurnoSiguienteCaja parametros)
        {
            DAOturnoSiguienteCaja dAOturnoSiguienteCaja = new DAOturnoSiguienteCaja();

            var resultado = await dAOturnoSiguienteCaja.TraeTurnoSiguienteCaja(parametros);

            return resultado;
        }
    }
}
