/*
 * Serves a GET at api/empresasVOficina with no input, returning the list from
 * DAOempresasVoficina.TraeEmpresasVOficina.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/empresasVOficina")]
    public class EmpresasVoficinaController : ControllerBase
    {
        [HttpGet]
        public async Task<ActionResult<List<MAOempresasVoficina>>> Get()
        {
            DAOempresasVoficina dAOempresasVoficina = new DAOempresasVoficina();
            var resultado = await dAOempresasVoficina.TraeEmpresasVOficina();
            // Converted implicitly to ActionResult, so the client gets 200 with a JSON array.
            return resultado;
        }
    }
}
