/*
 * Accepts a POST at api/clienteFinal, hands the body to DAOClienteFinal.InsertaClienteFinal and
 * returns the list that call produces.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/clienteFinal")]
    public class ClienteFinalController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOClienteFinal>>> Post([FromBody] PClienteFinal parametros)
        {
            // A new data object is built on each request, so nothing is shared between calls.
            DAOClienteFinal dAOCliente = new DAOClienteFinal();

            var resultado = await dAOCliente.InsertaClienteFinal(parametros);

            return resultado;
        }
    }
}
