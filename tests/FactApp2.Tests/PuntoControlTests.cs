/*
 * Drives the courier app's PUNTO DE CONTROL and AUTO-ASIGNACION screens through Sesion against one
 * in-process Servidor shared by the class. Each test checks both what the phone's screen shows and
 * the distribution records held by the server. Reads come in by camera scan, typed code, typed
 * reference, or while the phone is offline. Every test opens its own phone, but all of them change
 * the same server data, so each works on albaranes no other test in the class touches.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Solsarex.FACT.WebApi2.VO;
using Xunit;

namespace FactApp2.Tests
{
    /// <summary>Control-point reads and self-assignment.</summary>
    public class PuntoControlTests : IClassFixture<Servidor>
    {
        readonly Servidor S;
        public PuntoControlTests(Servidor s) { S = s; }

        /// <summary>
        /// Reads the record straight from the server's data store, so an assertion sees what the
        /// app's request changed rather than what the phone displays.
        /// </summary>
        DistribucionVO D(long id) => S.Datos.Distribuciones.Single(d => d.Id == id);

        Sesion Abrir(string menu) => Sesion.Mensajero(S.Url, menu);

        [Fact]
        public void Lectura_PorCamara_AplicaElEstadoYLaLista()
        {
            // The control point starts on the PC APP MENSAJERO state, which the next assertion
            // checks and the first read then applies.
            var t = Abrir("PUNTO DE CONTROL");
            Assert.Contains("Seleccione una opción: PC APP MENSAJERO", t.Pantalla);
            t.Tocar("escanear_icon");
            // A found code plays the normal beep, reports the bundles read for albarán 5007 (1 of
            // 2) and adds a numbered line to the read list; record 107 takes the selected state on
            // the server.
            t.Hacer("escanear 0280000000005007001");
            Assert.Contains("Albarán 5007: 1/2 bultos - App mensajero", t.Pantalla);
            Assert.Contains("[sonido] supermercado_beep.mp3", t.Pantalla);
            Assert.Matches(@"\d+\) \S+ 5007 App mensajero", t.Pantalla);
            Assert.Equal(EstadoPropioEn.PC_APP_MENSAJERO, D(107).Estado);

            t.Tocar("escanear_icon");
            // An unknown code gets the error sound and a message that names it.
            t.Hacer("escanear 0280000000009999");
            Assert.Contains("Código 0280000000009999 no encontrado", t.Pantalla);
            Assert.Contains("[sonido] supermercado_beep_error.mp3", t.Pantalla);
            Assert.Contains("Código leido: 0280000000009999", t.Pantalla);
        }

        [Fact]
        public void Lectura_PorLector_ConElEstadoElegido_CodigoYReferencia()
        {
            var t = Abrir("PUNTO DE CONTROL");
            // Sending elegir with no index returns the selector's options; the regex takes the
            // number of the line ending in EN REPARTO, and Multiline makes $ match at each line
            // end.
            var opciones = t.Hacer($"elegir {t.Num("selector")}");
            t.Hacer($"elegir {t.Num("selector")} " + Regex.Match(opciones, @"(\d+)\) EN REPARTO$", RegexOptions.Multiline).Groups[1].Value);
            // Verbatim string: the \n reaches the command as a backslash followed by an n, not as
            // a line break.
            t.Escribir("(Código manual)", @"0280000000005008\n");
            Assert.Contains("Albarán 5008: 1/1 bultos - En reparto", t.Pantalla);
            Assert.Contains("texto «» (Código manual)", t.Pantalla);
            t.Escribir("(Referencia manual)", @"PED-1009\n");
            Assert.Contains("Albarán 5009: 1/1 bultos - En reparto", t.Pantalla);
            // The newest read is listed first: 5009 appears above 5008.
            Assert.Matches(@"1\) \S+ 5009 En reparto\n\s+2\) \S+ 5008 En reparto", t.Pantalla);
            Assert.Equal((EstadoPropioEn.EN_REPARTO, EstadoPropioEn.EN_REPARTO), (D(108).Estado, D(109).Estado));
        }

        [Fact]
        public void NoProcesados_ListaLasLecturasQueElServidorRechazo()
        {
            var t = Abrir("PUNTO DE CONTROL");
            // With the network off, the read is kept on the phone and is only sent once the
            // network is turned back on.
            t.Hacer("red no");
            t.Tocar("escanear_icon");
            t.Hacer("escanear 0280000000008888");
            t.Hacer("red si");                                           // the sync sends it and the server refuses it
            t.Hacer("ir //PuntoControlErroresPage");
            Assert.Contains("Código 0280000000008888 no encontrado Código leido: 0280000000008888", t.Pantalla);
        }

        [Fact]
        public void AutoAsignacion_AsignaYMarcaLaRecogida()
        {
            var t = Abrir("AUTO-ASIGNACION");
            t.Tocar("escanear_icon");
            // A plain scan assigns 5011 to the logged-in courier M001, and its list line ends in
            // NO; with the casilla ticked the read counts as a pickup, so the line ends in SI and
            // the state becomes EN_RECOGIDA.
            t.Hacer("escanear 0280000000005011");
            Assert.Contains("Último albarán leido : 5011", t.Pantalla);
            Assert.Contains("1) 5011 1 NO", t.Pantalla);
            Assert.Equal(("M001", EstadoPropioEn.MENSAJERO_ASIGNADO), (D(111).MensajeroCodigo, D(111).Estado));
            t.Tocar("casilla");                                           // then EN REPARTO
            t.Escribir("(Código manual)", @"0280000000005014\n");
            Assert.Contains("Último albarán leido (Recogida): 5014", t.Pantalla);
            Assert.Contains("2) 5014 1 SI", t.Pantalla);
            Assert.Equal(("M001", EstadoPropioEn.EN_RECOGIDA), (D(114).MensajeroCodigo, D(114).Estado));
        }

        [Fact]
        public void AutoAsignacion_CodigosDelServidor()
        {
            var t = Abrir("AUTO-ASIGNACION");
            t.Escribir("(Código manual)", @"0280000000009999\n");           // 0
            // Each server code brings a different dialog: 0 shows NO ASIGNADO, and -1 asks whether
            // to force, where si reassigns 5012 to M001.
            Assert.Contains("NO ASIGNADO!!!", t.Pantalla);
            t.Escribir("(Código manual)", @"0280000000005012\n");           // -1: another courier's
            Assert.Contains("¿Desea forzar la asignación del albarán?", t.Pantalla);
            t.Hacer("si");
            Assert.Contains("Último albarán leido : 5012", t.Pantalla);
            Assert.Equal("M001", D(112).MensajeroCodigo);

            t.Tocar("referencia_icon");                                  // -2: the reference names two
            t.Hacer("escanear PED-MULTI");
            // Cancelling the duplicate-references dialog aborts the read; typing the same
            // reference instead lists the matches, and the regex finds the item number of albarán
            // 5013 among them.
            Assert.Contains("REFERENCIAS DUPLICADAS", t.Pantalla);
            t.Tocar("Cancelar");
            Assert.Contains("ASIGNACIÓN CANCELADA!!!", t.Pantalla);
            t.Escribir("(Referencia manual)", @"PED-MULTI\n");
            t.Hacer($"item {t.Num("lista (")} " + Regex.Match(t.Pantalla, @"(\d+)\) Nº Albarán: 5013").Groups[1].Value);
            t.Hacer("si");
            Assert.Contains("Último albarán leido : 5013", t.Pantalla);
            Assert.Equal("M001", D(113).MensajeroCodigo);

            // Offline, auto-assignment refuses to start a scan and says it needs the server; Tocar
            // returns the screen, so the message can be asserted directly.
            t.Hacer("red no");
            Assert.Contains("No hay conexión con el servidor para realizar la autoasignación", t.Tocar("escanear_icon"));
        }
    }
}
