/*
 * Each endpoint gets one call, and its names, counts and amounts are compared with known data.
 * Catalog lookups read fixed lists; most turno tests make a fresh branch so F, D and A numbering
 * starts at 001. All tests share one host and client through the class fixture, so a test that
 * uses the fixed branch S02 reads back the turno it created rather than assuming its number.
 * SwaggerListaLasRutas checks the generated OpenAPI document.
 */
using System.Net.Http.Json;
using System.Text.Json;

namespace GalneRa.Tests
{
    // One test for each job of the API, on the stand-in's sample data.
    public class Trabajos(Aplicacion aplicacion) : Api(aplicacion)
    {
        [Fact]
        public async Task Login()
        {
            // Valid credentials at the user's own branch return exactly one row with the display
            // name and the module the user works at.
            var usuario = (await Post("login", new { id_usuario = "caja1", contrasena1 = "secreta1", sucursal = "S01" })).EnumerateArray().Single();
            Assert.Equal("María Pérez", usuario.GetProperty("nombre").GetString());
            Assert.Equal("C1", usuario.GetProperty("modulo").GetString());
        }

        [Fact]
        public async Task Estados() =>
            Assert.Equal(new[] { "Jalisco", "Nuevo León" }, Campo(await Get("estados"), "estado"));

        [Fact]
        public async Task Municipios() =>
            Assert.Equal(new[] { "Apodaca", "Monterrey" }, Campo(await Post("municipios", new { id_estado = 2 }), "municipio"));

        [Fact]
        public async Task Colonias() =>
            Assert.Equal(new[] { "Americana", "Centro" }, Campo(await Post("colonias", new { estado = "Jalisco", municipio = "Guadalajara" }), "asentamiento"));

        [Fact]
        public async Task Sucursales() =>
            Assert.Equal(new[] { "VO-01", "VO-02" }, Campo(await Get("sucursales"), "voficina"));

        [Fact]
        public async Task SucursalesVOficina() =>
            Assert.Equal(new[] { "S01", "S02" }, Campo(await Get("sucursalesVOficina"), "idSucursal"));

        [Fact]
        public async Task EmpresasVOficina() =>
            Assert.Equal(new[] { "AVANZA", "CRECE" }, Campo(await Get("empresasVOficina"), "id_empresa"));

        [Fact]
        public async Task RegionesVOficina() =>
            Assert.Equal(new[] { "Norte", "Sur" }, Campo(await Get("regionesVOficina"), "region"));

        [Fact]
        public async Task CoordinadorVOficina() =>
            Assert.Equal(new[] { "Ana López", "Benito Ruiz" }, Campo(await Get("coordinadorVOficina"), "nombre"));

        [Fact]
        public async Task ClienteFinalRegistraUnaVez()
        {
            // SucursalNueva serves only as a unique value for cliente_final, so every run starts
            // with that client unregistered.
            var cliente = new
            {
                id_empresa = "CRECE", id_sucursal = "S01", id_cliente = "1001", cliente_final = SucursalNueva(), referencia = "R1", tipo = "CF",
                estatus = "ACTIVO", nombre_cli = "Rosa Gómez", nombre = "Pedro", apaterno = "Soto", amaterno = "Vega", telefono = "3312345678"
            };
            var primero = (await Post("clienteFinal", cliente))[0];
            // The first insert answers regresa 1 and a msj that names the new cliente_final.
            Assert.Equal(1, primero.GetProperty("regresa").GetInt32());
            Assert.Contains(cliente.cliente_final, primero.GetProperty("msj").GetString());
            // Sending the same body again answers regresa 0, so a duplicate is refused rather than
            // stored twice.
            Assert.Equal(0, (await Post("clienteFinal", cliente))[0].GetProperty("regresa").GetInt32());
        }

        [Fact]
        public async Task AnalisisCartera()
        {
            // CRECE in November has two plazas, GDL and MTY, in that order; plazas[0] is therefore
            // GDL.
            var plazas = await Post("analisisCartera", new { id_empresa = "CRECE", fecha1 = "2026-11-01", fecha2 = "2026-11-30" });
            Assert.Equal(new[] { "GDL", "MTY" }, Campo(plazas, "plaza"));
            var gdl = plazas[0];
            Assert.Equal(2, gdl.GetProperty("can_Total").GetInt32());
            Assert.Equal(9800m, gdl.GetProperty("saldo_Total").GetDecimal());
            // Decimals compare exactly, so 12.24 must already come back rounded to two places.
            Assert.Equal(12.24m, gdl.GetProperty("porc_Vencido_Total").GetDecimal());
            Assert.Equal(3314m, gdl.GetProperty("porCobrar93").GetDecimal());
            Assert.Equal(1, gdl.GetProperty("clientes_PorCobrar93").GetInt32());
            Assert.Equal(4800m, gdl.GetProperty("cartera_Riesgo").GetDecimal());
            Assert.Equal(1, gdl.GetProperty("can3").GetInt32());
            // variacion_Saldo can be negative: MTY's is -500.
            Assert.Equal(-500m, plazas[1].GetProperty("variacion_Saldo").GetDecimal());
        }

        [Fact]
        public async Task TurnoActual()
        {
            // S02 is a fixed branch that other tests may also use, so the turno number is read
            // from the response instead of asserted.
            var turno = (await TurnoCF("S02"))[0].GetProperty("turno").GetString();
            await SiguienteCaja("S02", "C1");
            var actual = (await Post("turnoActual", new { id_sucursal = "S02", modulo = "C1" })).EnumerateArray().Single();
            Assert.Equal(turno, actual.GetProperty("turno").GetString());
            // At S02, module C1 is named Caja Norte, whereas on a fresh branch nombreModulo echoes
            // C1, as Reglas shows.
            Assert.Equal("Caja Norte", actual.GetProperty("nombreModulo").GetString());
        }

        [Fact]
        public async Task TurnoAclaracion()
        {
            // An aclaración on a fresh branch is numbered A001, typed ACLARACION, and carries the
            // name of distributor 1002's coordinator.
            var turno = (await TurnoDV("turnoAclaracion", SucursalNueva(), "1002")).EnumerateArray().Single();
            Assert.Equal("A001", turno.GetProperty("turno").GetString());
            Assert.Equal("ACLARACION", turno.GetProperty("tipo").GetString());
            Assert.Equal("Benito Ruiz", turno.GetProperty("nombreCoordinador").GetString());
        }

        [Fact]
        public async Task ProximosTurno()
        {
            var sucursal = SucursalNueva();
            await TurnoCF(sucursal);
            await TurnoDV("turnoDV", sucursal, "1001");
            // The CF turno F001 comes before D001 for distributor 1001; nivel is empty for the CF
            // row and ORO for the distributor, and orden reads 1 and 2.
            var proximos = await Post("proximosTurno", new { id_sucursal = sucursal });
            Assert.Equal(new[] { "F001", "D001" }, Campo(proximos, "turno"));
            Assert.Equal(new[] { "", "ORO" }, Campo(proximos, "nivel"));
            Assert.Equal(new[] { "1", "2" }, Campo(proximos, "orden"));
        }

        [Fact]
        public async Task TurnoCFNumeraPorSucursal()
        {
            var sucursal = SucursalNueva();
            // Consecutive CF turnos on one branch count up, F001 and then F002, and each is typed
            // CF.
            Assert.Equal("F001", (await TurnoCF(sucursal))[0].GetProperty("turno").GetString());
            var segundo = (await TurnoCF(sucursal))[0];
            Assert.Equal("F002", segundo.GetProperty("turno").GetString());
            Assert.Equal("CF", segundo.GetProperty("tipo").GetString());
        }

        [Fact]
        public async Task TurnoDVDistribuidor()
        {
            // D001 carries both the distributor's name and the coordinator's name.
            var turno = (await TurnoDV("turnoDV", SucursalNueva(), "1001")).EnumerateArray().Single();
            Assert.Equal("D001", turno.GetProperty("turno").GetString());
            Assert.Equal("Rosa Gómez", turno.GetProperty("nombreDistribuidor").GetString());
            Assert.Equal("Ana López", turno.GetProperty("nombreCoordinador").GetString());
        }

        [Fact]
        public async Task TurnoOperaciones() =>
            Assert.Equal(1, (await Post("turnoOperaciones", new { usuario = "coord1", estatus = "PAUSA" }))[0].GetProperty("respuesta").GetInt32());

        [Fact]
        public async Task TurnoValidaPrestamoDV()
        {
            // dv is sent as a number here, unlike the string dv of turnoDV; distributor 1003 has a
            // limit of 5000 and a loan of 200, yet its status is BLOQUEADO with creditoActivo 1.
            var credito = (await Post("turnoValidaPrestamoDV", new { dv = 1003 })).EnumerateArray().Single();
            Assert.Equal(5000m, credito.GetProperty("limite").GetDecimal());
            Assert.Equal(200m, credito.GetProperty("prestamo").GetDecimal());
            Assert.Equal("BLOQUEADO", credito.GetProperty("estatus").GetString());
            Assert.Equal(1, credito.GetProperty("creditoActivo").GetInt32());
        }

        [Fact]
        public async Task TurnoVale()
        {
            // Vale V101 resolves to client 1002 and that client's name.
            var vale = (await Post("turnoVale", new { vale = "V101" })).EnumerateArray().Single();
            Assert.Equal(1002, vale.GetProperty("idCliente").GetInt32());
            Assert.Equal("Luis Martín", vale.GetProperty("nombreCliente").GetString());
        }

        [Fact]
        public async Task TurnoValidaVale()
        {
            // V100 series A for 1500 returns client, status and plazos in one element; plazos pass
            // through Campo, so they compare as the texts "6" and "8".
            var vale = (await Post("turnoValidaVale", new { vale = "V100", serie = "A", monto = 1500 }))[0];
            Assert.Equal("Rosa Gómez", vale.GetProperty("clienteVale")[0].GetProperty("nombre").GetString());
            Assert.Equal("DISPONIBLE", vale.GetProperty("estatusVale")[0].GetProperty("estatus").GetString());
            Assert.Equal(new[] { "6", "8" }, Campo(vale.GetProperty("plazosVale"), "plazo"));
        }

        [Fact]
        public async Task TurnoSiguienteCaja()
        {
            var sucursal = SucursalNueva();
            await TurnoCF(sucursal);
            // The module code is not checked against the logged-in user; C9 gets F001, is echoed
            // as modulo, and comes with estatus 1.
            var llamado = (await SiguienteCaja(sucursal, "C9")).EnumerateArray().Single();
            Assert.Equal("F001", llamado.GetProperty("turno").GetString());
            Assert.Equal("C9", llamado.GetProperty("modulo").GetString());
            Assert.Equal(1, llamado.GetProperty("estatus").GetInt32());
        }

        [Fact]
        public async Task TurnoSiguienteCoordinador()
        {
            var sucursal = SucursalNueva();
            await TurnoDV("turnoDV", sucursal, "1002");
            // The branch's only turno, D001 for distributor 1002, goes to CO2, which is echoed as
            // the modulo.
            var llamado = (await SiguienteCoordinador(sucursal, "CO2")).EnumerateArray().Single();
            Assert.Equal("D001", llamado.GetProperty("turno").GetString());
            Assert.Equal("CO2", llamado.GetProperty("modulo").GetString());
        }

        [Fact]
        public async Task TurnoSucursal()
        {
            var sucursal = SucursalNueva();
            await TurnoCF(sucursal);
            await TurnoCF(sucursal);
            await SiguienteCaja(sucursal, "C1");
            await SiguienteCaja(sucursal, "C2");
            var pantalla = await Post("turnoSucursal", new { id_sucursal = sucursal });
            // Two cajas each call one turno, and the screen lists the latest call first: F002 at
            // C2, then F001 at C1.
            Assert.Equal(new[] { "F002", "F001" }, Campo(pantalla, "turno"));
            Assert.Equal(new[] { "C2", "C1" }, Campo(pantalla, "modulo"));
        }

        [Fact]
        public async Task SwaggerListaLasRutas()
        {
            var documento = await cliente.GetFromJsonAsync<JsonElement>("swagger/v1/swagger.json");
            var rutas = documento.GetProperty("paths").EnumerateObject().Select(p => p.Name).ToArray();
            // The paths object has one key per route template, so adding or removing an endpoint
            // changes this count of 23.
            Assert.Equal(23, rutas.Length);
            Assert.Contains("/api/turnoSucursal", rutas);
            Assert.Contains("/api/login", rutas);
        }
    }
}
