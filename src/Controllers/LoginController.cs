/*
 * Handles a POST at api/login by passing the MAOLogin body to DAOusuario.Login and returning the
 * user rows it yields.
 */
using GalneRa.Datos;
using GalneRa.Modelo;
using Microsoft.AspNetCore.Mvc;

namespace GalneRa.Controllers
{
    [ApiController]
    [Route("api/login")]
    public class LoginController : ControllerBase
    {
        [HttpPost]
        public async Task<ActionResult<List<MAOusuario>>> Post([FromBody] MAOLogin parametros)
        {
            DAOusuario dAOusuario = new DAOusuario();

            var resultado = await dAOusuario.Login(parametros);

            // An empty list is still a 200 response, so callers must check the count.
            return resultado;
        }
    }
}
