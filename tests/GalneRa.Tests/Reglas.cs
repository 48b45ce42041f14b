/*
 * These tests cover the edges the jobs depend on: rejected logins, missing required fields,
 * unknown distributors, the order in which a caja or coordinator calls turnos, vale checks that
 * match nothing, and the company and date filter of analisisCartera. Turno tests work on a fresh
 * branch, so numbering starts at 001 and the queue holds only what the test adds.
 */
using System.Net;
using System.Net.Http.Json;

namespace GalneRa.Tests
{
    // The rules and error paths that the jobs rest on.
    public class Reglas(Aplicacion aplicacion) : Api(aplicacion)
    {
        [Fact]
        public async Task LoginRechazaOtraContrasenaUOtraSucursal()
        {
            // A wrong password, or the right password at another branch, yields an empty array
            // rather than an error status.
            Assert.Empty((await Post("login", new { id_usuario = "caja1", contrasena1 = "secreta2", sucursal = "S01" })).EnumerateArray());
            Assert.Empty((await Post("login", new { id_usuario = "caja1", contrasena1 = "secreta1", sucursal = "S02" })).EnumerateArray());
        }

        [Fact]
        public async Task CampoObligatorioFaltanteResponde400()
        {
            // A missing field is answered with 400, not with an empty list; Post is bypassed here
            // because it throws on that status.
            var sinContrasena = await cliente.PostAsJsonAsync("api/login", new { id_usuario = "caja1", sucursal = "S01" });
            Assert.Equal(HttpStatusCode.BadRequest, sinContrasena.StatusCode);
            var sinEstado = await cliente.PostAsJsonAsync("api/colonias", new { municipio = "Zapopan" });
            Assert.Equal(HttpStatusCode.BadRequest, sinEstado.StatusCode);
        }

        [Fact]
        public async Task DistribuidorDesconocidoNoRecibeTurno()
        {
            var sucursal = SucursalNueva();
            // Distributor 999999 matches no one, so neither turnoDV nor turnoAclaracion issues a
            // turno, and the branch's queue stays empty.
            Assert.Empty((await TurnoDV("turnoDV", sucursal, "999999")).EnumerateArray());
            Assert.Empty((await TurnoDV("turnoAclaracion", sucursal, "999999")).EnumerateArray());
            Assert.Empty((await Post("proximosTurno", new { id_sucursal = sucursal })).EnumerateArray());
        }

        [Fact]
        public async Task CajaTerminaElTurnoYLlamaAlSiguienteEnOrden()
        {
            var sucursal = SucursalNueva();
            // Two CF turnos queue as F001 and F002; with no turno passed, the first call takes
            // F001.
            await TurnoCF(sucursal);
            await TurnoCF(sucursal);
            Assert.Equal("F001", (await SiguienteCaja(sucursal, "C1"))[0].GetProperty("turno").GetString());
            var actual = (await Post("turnoActual", new { id_sucursal = sucursal, modulo = "C1" })).EnumerateArray().Single();
            Assert.Equal("F001", actual.GetProperty("turno").GetString());
            Assert.Equal("C1", actual.GetProperty("nombreModulo").GetString());
            Assert.Equal(new[] { "F001" }, Campo(await Post("turnoSucursal", new { id_sucursal = sucursal }), "turno"));

            // Passing F001 finishes it and calls F002, and the screen list then shows only the
            // turno in progress.
            Assert.Equal("F002", (await SiguienteCaja(sucursal, "C1", "F001"))[0].GetProperty("turno").GetString());
            Assert.Equal(new[] { "F002" }, Campo(await Post("turnoSucursal", new { id_sucursal = sucursal }), "turno"));

            // With the queue empty the call still returns one row, marked by id_sucursal "-1" and
            // echoing the module, and the screen list empties because F002 is finished.
            var nadie = (await SiguienteCaja(sucursal, "C1", "F002")).EnumerateArray().Single();
            Assert.Equal("-1", nadie.GetProperty("id_sucursal").GetString());
            Assert.Equal("C1", nadie.GetProperty("modulo").GetString());
            Assert.Empty((await Post("turnoSucursal", new { id_sucursal = sucursal })).EnumerateArray());
        }

        [Fact]
        public async Task CoordinadorSoloLlamaASusDistribuidores()
        {
            var sucursal = SucursalNueva();
            await TurnoCF(sucursal);
            await TurnoDV("turnoDV", sucursal, "1001");
            await TurnoDV("turnoDV", sucursal, "1002");
            // Of F001, D001 for distributor 1001 and D002 for 1002, coordinator CO2's filtered
            // list holds only D002.
            Assert.Equal(new[] { "D002" }, Campo(await Post("proximosTurno", new { id_sucursal = sucursal, id_coordinador = "CO2" }), "turno"));
            Assert.Equal("D002", (await SiguienteCoordinador(sucursal, "CO2"))[0].GetProperty("turno").GetString());
            // After D002 is attended, CO2 gets the -1 row even though F001 and D001 are still
            // waiting.
            Assert.Equal("-1", (await SiguienteCoordinador(sucursal, "CO2", "D002"))[0].GetProperty("id_sucursal").GetString());
            // Without id_coordinador the list keeps F001 and then D001; D002 is gone once it has
            // been attended.
            Assert.Equal(new[] { "F001", "D001" }, Campo(await Post("proximosTurno", new { id_sucursal = sucursal }), "turno"));
        }

        [Fact]
        public async Task ValeSinPlazoOSinDistribuidor()
        {
            // A known vale with an amount of 50000 still returns its client, but the plazos array
            // is empty.
            var fueraDeRango = (await Post("turnoValidaVale", new { vale = "V101", serie = "B", monto = 50000 }))[0];
            Assert.Equal("Luis Martín", fueraDeRango.GetProperty("clienteVale")[0].GetProperty("nombre").GetString());
            Assert.Empty(fueraDeRango.GetProperty("plazosVale").EnumerateArray());

            // Series Z matches no vale, so the single element comes back with empty clienteVale
            // and estatusVale arrays instead of an error.
            var desconocido = (await Post("turnoValidaVale", new { vale = "V100", serie = "Z", monto = 1500 }))[0];
            Assert.Empty(desconocido.GetProperty("clienteVale").EnumerateArray());
            Assert.Empty(desconocido.GetProperty("estatusVale").EnumerateArray());
        }

        [Fact]
        public async Task AnalisisCarteraSeLimitaAEmpresaYFechas()
        {
            // For AVANZA in November only plaza SUR is reported, and its can5 and porCobrar93 must
            // come from that company's rows alone.
            var avanza = await Post("analisisCartera", new { id_empresa = "AVANZA", fecha1 = "2026-11-01", fecha2 = "2026-11-30" });
            Assert.Equal(new[] { "SUR" }, Campo(avanza, "plaza"));
            Assert.Equal(1, avanza[0].GetProperty("can5").GetInt32());
            Assert.Equal(2790m, avanza[0].GetProperty("porCobrar93").GetDecimal());

            // The October range for CRECE yields a single plaza with one account and a saldo of
            // 4500, unlike the November figures that Trabajos checks.
            var octubre = (await Post("analisisCartera", new { id_empresa = "CRECE", fecha1 = "2026-10-01", fecha2 = "2026-10-31" })).EnumerateArray().Single();
            Assert.Equal(1, octubre.GetProperty("can_Total").GetInt32());
            Assert.Equal(4500m, octubre.GetProperty("saldo_Total").GetDecimal());
        }
    }
}
