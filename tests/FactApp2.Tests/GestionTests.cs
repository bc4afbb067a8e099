/*
 * Signs in as different users through a text Sesion and checks the agency, customer, CRM and
 * system screens against the records of the shared Servidor fixture. Figures are worked out from
 * S.Datos at run time rather than written in, and records the app saves are looked up there after
 * each Grabar.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace FactApp2.Tests
{
    /// <summary>Agency figures, customers, CRM, system information and the compatible version.</summary>
    public class GestionTests : IClassFixture<Servidor>
    {
        readonly Servidor S;
        public GestionTests(Servidor s) { S = s; }

        [Fact]
        public void Agencia_MuestraSusCifras()
        {
            var t = new Sesion();
            t.Entrar(S.Url, "admin", "admin1234");
            var p = t.Tocar("AGENCIA");
            Assert.Contains("Mensajería Centro Madrid S.L.", p);
            // Each figure shows as its label with the number on the next line; the expected counts
            // come from today's services, so they follow whatever the data holds.
            Assert.Contains("Total Urbanos:\n" + S.Datos.ServiciosHoy.Count(), p);
            Assert.Contains("Urbanos sin asignar:\n" + S.Datos.ServiciosHoy.Count(s => string.IsNullOrEmpty(s.MensajeroCodigo)), p);
            Assert.Contains("Total:\n" + S.Datos.Hoy.Count(), p);
        }

        [Fact]
        public void Clientes_DelComercialBuscarRefrescarYAbrir()
        {
            var t = new Sesion();
            t.Entrar(S.Url, "comercial", "com1234");
            var p = t.Tocar("CLIENTES");
            // The commercial sees two customers, Talleres Sur not among them.
            Assert.Contains("lista (2)", p);
            Assert.DoesNotContain("Talleres Sur", p);
            Assert.Contains("lista (1)", t.Escribir("Buscar", "papel"));
            // After the search narrowed the list to one, a reload shows both customers again.
            Assert.Contains("lista (2)", t.Hacer("refrescar " + t.Num("lista")));
            Assert.Contains("Cliente: CLI002 - Papelería Centro S.A.", t.Item("Papelería"));
        }

        [Fact]
        public void Crm_EmpresasAjenaPropiaYNueva()
        {
            var t = new Sesion();
            t.Entrar(S.Url, "comercial", "com1234");
            t.Tocar("CRM");
            t.Tocar("crmempresas_icon");
            Assert.Contains("esta asignada a otro vendedor", t.Item("Cerámicas Olmo"));
            // A company of the commercial's own opens its CRM page.
            Assert.Contains("CRM - Empresa:  - Frutas López S.L.", t.Item("Frutas López"));
            t.Hacer("volver");
            t.Hacer("volver");
            t.Tocar("crmnuevaempresa_icon");
            Assert.Contains("La razón social es obligatoria", t.Tocar("Grabar"));
            t.Escribir("(Razón Social)", "Mudanzas Prueba S.L.");
            t.Tocar("Grabar");
            // Saving sends the company to the server, where it is found by name and owner code.
            Assert.Contains(S.Datos.CrmEmpresas, e => e.RazonSocial == "Mudanzas Prueba S.L." && e.PersonaCodigo == "C001");
            Assert.Contains("Mudanzas Prueba S.L.", t.Tocar("crmmisempresas_icon"));
        }

        [Fact]
        public void Crm_GestionGrabadaYNuevaConTipoResultadoYHora()
        {
            var t = new Sesion();
            t.Entrar(S.Url, "comercial", "com1234");
            t.Tocar("CRM");
            t.Tocar("crmmisempresas_icon");
            t.Item("Imprenta Rápida");
            t.Tocar("<Gestiones>");
            var fecha = S.Datos.CrmGestiones.Single(g => g.Id == 4).GestionFecha;   // two days back
            // (.|\n)* lets the match run across lines, from the date to the time further down the
            // page.
            Assert.Matches($"fecha {fecha:dd/MM/yyyy}(.|\n)*hora 16:15", t.Item("Firmado el contrato"));
            t.Tocar("Grabar");                                        // saved as opened, it keeps its date
            Assert.Equal(fecha, S.Datos.CrmGestiones.Single(g => g.Id == 4).GestionFecha);
            t.Tocar("<Nuevo>");
            // A new gestión is refused until it has a result.
            Assert.Contains("Resultado de Gestión Obligatoria", t.Tocar("Grabar"));
            t.Tocar("Seleccionar Gestión");
            t.Item("Visita");
            t.Tocar("<Seleccionar>");
            t.Tocar("Seleccionar Resultado");
            t.Item("Contratado");
            t.Tocar("<Seleccionar>");
            t.Escribir("hora", "10:45");
            Assert.Contains("VIS Visita", t.Tocar("Grabar"));
            var g = S.Datos.CrmGestiones.Last();
            // The new gestión is the last stored; it belongs to company 2, opened above, and keeps
            // only the time of day typed, 10:45.
            Assert.Equal((2L, "VIS", "CON", new TimeSpan(10, 45, 0)), (g.CrmEmpresaId, g.GestionCodigo, g.GestionResultadoCodigo, g.GestionHora.TimeOfDay));
        }

        [Fact]
        public void Sistema_VersionesDispositivoYPosicion()
        {
            var t = new Sesion();
            t.Configurar(S.Url);
            t.Hacer("gps 40.4 -3.7");
            // ir opens a page by its route without going through the menu.
            var p = t.Hacer("ir //SistemaPage");
            Assert.Contains("Versión SaaS Web Api\n2.1.100", p);
            // Shows the position set by the gps command.
            Assert.Contains("Latitud: 40.4, Longitud: -3.7", p);
        }

        [Fact]
        public void VersionDescarga_AbreLaDescargaYSale()
        {
            var t = new Sesion();
            t.Configurar(S.Url);
            t.Hacer("menu");
            Assert.Contains("FACT Web Api: 2.1.100", t.Tocar("Versión / Descarga"));
            Assert.Contains("[navegador] http://telmedor.com/apk/produccion/factapp.21100.apk", t.Tocar("Descargar"));
            var p = t.Tocar("Salir");
            // Leaving must not raise, and brings back the start screen with CONFIGURACIÓN.
            Assert.DoesNotContain("[excepción]", p);
            Assert.Contains("CONFIGURACIÓN", p);
        }
    }
}
