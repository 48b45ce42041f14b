using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/turnoValidaVale")]
    public class TurnoValidaValeController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOTrunoValidaVale>>> Post([FromBody] PTurnoValidaVale parametros)
        {
            DAOTrunoValidaVale dAOTrunoValidaVale = new DAOTrunoValidaVale();

            var resultado = await dAOTrunoValidaVale.TurnoValidaVale(parametros);

            return resultado;
        }
    }
}
