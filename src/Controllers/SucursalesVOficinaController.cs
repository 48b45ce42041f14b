/*
 * Serves a GET at api/sucursalesVOficina with no input and returns the MAOSucursal list from
 * DAOSucursalesVoficina.TraeSucursalesVOficina.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/sucursalesVOficina")]
    public class SucursalesVOficinaController : ControllerBase
    {
        [HttpGet]
        public async Task<ActionResult<List<MAOSucursal>>> Get()
        {
            DAOSucursalesVoficina dAOSucursalesVoficina = new DAOSucursalesVoficina();

            var resultado = await dAOSucursalesVoficina.TraeSucursalesVOficina();

            // The list becomes a 200 response with a JSON array.
            return resultado;
        }
    }
}
