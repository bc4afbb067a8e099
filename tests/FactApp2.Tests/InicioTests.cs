/*
 * Starts a fresh Sesion per test to cover the app from an unconfigured start through
 * configuration, the server check, sign-in and the main menu, against the Servidor fixture that
 * every test of the class shares.
 */
using System;
using System.Linq;
using Solsarex.FACT.WebApi2.VO;
using FactApp2;
using Solsarex.FACT.App2.Droid;
using Xunit;

namespace FactApp2.Tests
{
    /// <summary>Configuration, the start-up check, the login and the main menu.</summary>
    public class InicioTests : IClassFixture<Servidor>
    {
        readonly Servidor S;
        public InicioTests(Servidor s) { S = s; }

        [Fact]
        public void Arranque_ComoElCabezal_AbreCadaArea()
        {
            var t = new Sesion();
            Assert.Contains("Acceda a Configuración", t.Pantalla);
            Assert.Contains("== Configuración ==", t.Tocar("CONFIGURACIÓN"));
            Assert.Contains("== Inicio ==", t.Hacer("volver"));
            Assert.Contains("Menú Principal  //PrincipalPage", t.Hacer("menu"));
            t.Hacer("esperar 0");
            t.Entrar(S.Url, "admin", "admin1234");
            // Each area must open its page without an exception line, and volver returns to the
            // menu before the next one.
            foreach (var (area, pagina) in new[] { ("URBANOS", "== Urbanos =="), ("DISTRIBUCIÓN", "== Distribuciones =="),
                ("PUNTO DE CONTROL", "== Punto de Control =="), ("CRM", "EMPRESAS") })
            {
                var p = t.Tocar(area);
                Assert.Contains(pagina, p);
                Assert.DoesNotContain("[excepción]", p);
                t.Hacer("volver");
            }
        }

        [Fact]
        public void Configuracion_GrabaLaUrlUnaVezYLaOfreceFiltrada()
        {
            var t = new Sesion();
            t.Configurar(S.Url);
            t.Configurar(S.Url);
            t.Tocar("CONFIGURACIÓN");
            // Typing only the port filters the saved URLs; exactly one row must end with the URL,
            // so the double save kept one entry.
            t.Escribir("entrada", S.Url.Substring(S.Url.LastIndexOf(':') + 1));
            var filas = t.Pantalla.Split('\n').Where(l => l.EndsWith(") " + S.Url)).ToList();
            Assert.Single(filas);
            t.Hacer("item " + t.Num("lista") + " " + filas[0].Trim().Split(')')[0]);
            Assert.Contains("entrada «" + S.Url + "»", t.Pantalla);
        }

        [Fact]
        public void Ping_ServidorBuenoOInalcanzable()
        {
            var t = new Sesion();
            t.Tocar("CONFIGURACIÓN");
            t.Escribir("entrada", "http://127.0.0.1:1");
            var p = t.Tocar("PING");
            Assert.Contains("Enlace no disponible", p);
            Assert.Contains("[vibración]", p);
            t.Escribir("entrada", S.Url);
            Assert.Contains("¡Funcionó correctamente! Presione sobre GRABAR", t.Tocar("PING"));
        }

        [Fact]
        public void Inicio_MuestraLaAgenciaYCierraElPasoAUnApiAntiguo()
        {
            var t = new Sesion();
            var p = t.Configurar(S.Url);
            Assert.Contains("Mensajería Centro Madrid S.L.", p);
            Assert.DoesNotContain("(inactivo) <ENTRAR>", p);
            S.Datos.VersionApi = "2.0.5";
            // The old version is restored in finally, so a failure here cannot leave the shared
            // fixture reporting 2.0.5 to other tests.
            try { p = t.Configurar(S.Url); }
            finally { S.Datos.VersionApi = "2.1.100"; }
            Assert.Contains("ATENCIÓN", p);
            // With an API older than the app accepts, sign-in is disabled.
            Assert.Contains("(inactivo) <ENTRAR>", p);
        }

        [Fact]
        public void Entrar_ComoMensajero_LlegaAlMenuPrincipal()
        {
            var t = new Sesion();
            t.Hacer("gps 40.4 -3.7");
            t.Configurar(S.Url);
            t.Escribir("(Usuario)", "mensajero");
            t.Escribir("(Contraseña)", "");
            Assert.Contains("Clave es obligatoria", t.Tocar("ENTRAR"));
            t.Escribir("(Contraseña)", "mala");
            Assert.Contains("Usuario o clave incorrectos", t.Tocar("ENTRAR"));
            t.Escribir("(Contraseña)", "1234");
            var p = t.Tocar("ENTRAR");
            Assert.Contains("Usuario: Luis García", p);
            // Sign-in records the gps position on the server's access entry for M001.
            Assert.Equal(40.4m, S.Datos.Accesos.Last(a => a.Codigo == "M001").Latitud);
            // Sign-in subscribes to the topic AG01_M001, read from the Android subscriber's Temas.
            Assert.Contains("AG01_M001", ((FirebaseMessagingSubscriberDroid)FirebaseMessagingSubscriber.Current).Temas);
        }

        [Fact]
        public void Menu_CuentasYAreasSegunElRol()
        {
            var t = new Sesion();
            Assert.Contains("Auto asignación  //AutoAsignacionPage  (oculto)", t.Hacer("menu"));
            t.Hacer("esperar 0");
            var p = t.Entrar(S.Url, "mensajero", "1234");
            Assert.Matches(@"URBANOS \d+", p);
            Assert.Matches(@"DISTRIBUCIÓN \d+ \d+", p);
            // Areas the role may not use stay on screen, inactive: CRM for the courier, URBANOS
            // for the commercial.
            Assert.Contains("(inactivo) <@mipmap/generico_icon.png> CRM", p);
            t = new Sesion();
            p = t.Entrar(S.Url, "comercial", "com1234");
            Assert.Contains("(inactivo) <@mipmap/serviciosurbanos_icon.png> URBANOS", p);
            Assert.Contains("EMPRESAS", t.Tocar("CRM"));
            t.Hacer("menu");
            Assert.Contains("BelnoDor", t.Tocar("Salir"));
        }

        [Fact]
        public void Menu_VibraCuandoLlegaTrabajoNuevo()
        {
            var t = new Sesion();
            t.Entrar(S.Url, "mensajero", "1234");
            // The courier's open services for today, counted before one is added straight to the
            // server data.
            var antes = S.Datos.ServiciosHoy.Count(s => s.MensajeroCodigo == "M001" && !s.Finalizada && !s.Rechazo);
            S.Datos.Servicios.Add(new ServicioUrbanoVO { Numero = 9100, MensajeroCodigo = "M001", Fecha = DateTime.Now });
            Assert.Contains("URBANOS " + antes, t.Pantalla);
            // The 300 s go to ui.Adelantar, and the quiet wait may stay busy up to min(10, max(2,
            // 300)) = 10 s, so the menu can pick up the new service.
            var p = t.Hacer("esperar 300");
            Assert.Contains("[vibración]", p);
            Assert.Contains("URBANOS " + (antes + 1), p);
        }

        [Fact]
        public void Menu_SinServidor_NoFalla()
        {
            var t = new Sesion();
            t.Hacer("red no");
            // With no network, the main page opens without an exception and still shows the user
            // line.
            var p = t.Hacer("ir //PrincipalPage");
            Assert.DoesNotContain("[excepción]", p);
            Assert.Contains("Usuario:", p);
        }
    }
}
