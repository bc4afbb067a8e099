/*
 * Calls the app's remote data-access classes directly against the in-process server, in one test
 * whose steps depend on each other. The login stores the token and the user code in Settings, and
 * the later calls rely on them. The state change to 102 is checked by reading the record back and
 * listing again; the assignment codes are then read from Procesados.
 */
using System.Linq;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Datos.Remoto;
using Solsarex.FACT.WebApi2.VO;
using Xunit;

namespace FactApp2.Tests
{
    /// <summary>The app's remote DALs against the replacement web API: login, a list, a change seen later, assignment codes.</summary>
    public class ServidorTests : IClassFixture<Servidor>
    {
        readonly Servidor S;
        public ServidorTests(Servidor s) { S = s; }

        [Fact]
        public async System.Threading.Tasks.Task DALs_LoginListaCambioYAsignacion()
        {
            // Constructing a Sesion gives the app a fresh HOME and resets its static database, so
            // Settings start as on a clean install before the URL and an empty token are set.
            new Sesion();
            Settings.Url = S.Url;
            Settings.AccesoToken = "";
            var dis = new DistribucionesDAL();
            // Without a token the lookup fails; a wrong password also fails, and the right one
            // stores M001 as the user code.
            Assert.False((await dis.DistribucionBuscar(101)).Ok);          // no token: 401

            var sis = new SistemaDAL();
            Assert.False((await sis.Login(new LoginVO("mensajero", "mal", 0))).Ok);
            var login = await sis.Login(new LoginVO("mensajero", "1234", 0));
            Assert.True(login.Ok, login.Message);
            Assert.Equal("M001", Settings.UsuarioCodigo);

            var reparto = await dis.DistribucionesListado(DistribucionListadoTiposEn.EnReparto);
            Assert.True(reparto.Ok, reparto.Message);
            Assert.Contains(reparto.Value, d => d.Id == 101);
            Assert.All(reparto.Value, d => Assert.Equal(EstadoPropioEn.EN_REPARTO, d.Estado));

            var r = await dis.DistribucionActualizarEstado(new EstadoVO { Id = 102, Numero = 5002, Estado = EstadoPropioEn.INCIDENCIA_RECHAZADO, EstadoDetalle = "no lo quiere", UsuarioCodigo = "M001" });
            Assert.True(r.Ok, r.Message);
            var d102 = (await dis.DistribucionBuscar(102)).Value;
            Assert.Equal(EstadoPropioEn.INCIDENCIA_RECHAZADO, d102.Estado);
            // Once 102 is INCIDENCIA_RECHAZADO it reads back in that state and drops out of the
            // in-reparto list, which holds only EN_REPARTO records.
            Assert.DoesNotContain((await dis.DistribucionesListado(DistribucionListadoTiposEn.EnReparto)).Value, d => d.Id == 102);

            int Codigo(string codigo, bool referencia = false, bool forzar = false) =>
                dis.DistribucionAsignarMensajero(new CodBarUsuVO(codigo, "M001", referencia, false, 0, forzar, "M001")).Result.Procesados;
            Assert.Equal(0, Codigo("0280000000999999"));
            Assert.Equal(-1, Codigo("0280000000005012"));
            Assert.Equal(-2, Codigo("PED-MULTI", true));
            // For 5014 the code is 999, and the server's record 114 then carries M001.
            Assert.Equal(999, Codigo("0280000000005014"));
            Assert.Equal("M001", S.Datos.Distribuciones.Single(d => d.Id == 114).MensajeroCodigo);
        }
    }
}
