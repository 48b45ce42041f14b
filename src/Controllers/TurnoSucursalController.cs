/*
 * Serves POST api/turnoSucursal: the body binds to PTurnoSucursal, TraeTurnoSucursal runs on a new
 * DAOturnoSucursal, and any exception it throws is not caught here.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/turnoSucursal")]
    public class TurnoSucursalController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOturnoSucursal>>> Post([FromBody] PTurnoSucursal parametros)
        {
            DAOturnoSucursal dAOturnoSucursal = new DAOturnoSucursal();

            var resultado = await dAOturnoSucursal.TraeTurnoSucursal(parametros);

            return resultado;
        }
    }
}
