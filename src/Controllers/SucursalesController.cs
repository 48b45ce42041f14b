/*
 * Serves a GET at api/sucursales with no input and returns the list from
 * DAOSucursal.TraeSucursales.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/sucursales")]
    public class SucursalesController : ControllerBase
    {
        [HttpGet]
        public async Task<ActionResult<List<MAOSucursal>>> Get()
        {
            DAOSucursal dAOSucursal = new DAOSucursal();

            var resultado = await dAOSucursal.TraeSucursales();

            // The list becomes a 200 response with a JSON array.
            return resultado;
        }
    }
}
