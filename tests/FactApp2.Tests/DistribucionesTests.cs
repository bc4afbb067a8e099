/*
 * Drives the courier's distribution screens through a text Sesion against the Servidor fixture,
 * then checks the screen text and the server records in S.Datos. xUnit shares one Servidor among
 * all tests of the class, so changes a test makes to records stay visible to later tests. Rows are
 * found by parsing the screen.
 */
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.WebApi2.VO;
using Xunit;

namespace FactApp2.Tests
{
    /// <summary>The courier's distributions on DistribucionesPage and DistribucionPage.</summary>
    public class DistribucionesTests : IClassFixture<Servidor>
    {
        readonly Servidor S;
        public DistribucionesTests(Servidor s) { S = s; }

        /// <summary>
        /// Single throws when the id is missing or repeated; the record is the one the server
        /// serves, so setting a field on it changes the app's next answer.
        /// </summary>
        DistribucionVO D(long id) => S.Datos.Distribuciones.Single(d => d.Id == id);

        Sesion Lista() => Sesion.Mensajero(S.Url, "DISTRIBUCIÓN");

        static string[] Albaranes(string pantalla) =>
            Regex.Matches(pantalla, @"^\s+\d+\) (?:\(\S+\) )*(\d+) \|", RegexOptions.Multiline).Select(m => m.Groups[1].Value).ToArray();

        /// <summary>Taps the list's item for the albarán, or the item's swipe action when one is named.</summary>
        static string Item(Sesion t, long albaran, string accion = null)
        {
            // Only lines shaped like numbered items count, so i + 1 is the row's number only while
            // the list is the sole numbered block on screen.
            var l = t.Pantalla.Split('\n').Where(x => Regex.IsMatch(x, @"^\s+\d+\) ")).ToList();
            var i = l.FindIndex(x => x.Contains($" {albaran} |"));
            Assert.True(i >= 0, t.Pantalla);
            // A row "... [7] <Entrar> ..." with accion "Entrar" becomes "tocar 7"; without an
            // accion the row is chosen by its position in the list control.
            return accion == null ? t.Hacer($"item {t.Num("lista (")} {i + 1}")
                                  : t.Hacer("tocar " + Regex.Match(l[i], $@"\[(\d+)\] <{accion}>").Groups[1].Value);
        }

        [Fact]
        public async System.Threading.Tasks.Task Listado_CadaOpcionTraeLaListaDeSuNombre()
        {
            var t = Lista();
            Assert.Contains("5005", Albaranes(t.Pantalla));          // "entregar y recoger" by default
            Assert.DoesNotContain("5006", Albaranes(t.Pantalla));
            t.Hacer($"elegir {t.Num("selector")} {(int)DistribucionListadoTiposEn.Todo + 1}");
            // Single makes Fila fail when the albarán is absent or on more than one row.
            string Fila(string albaran) => t.Pantalla.Split('\n').Single(l => l.Contains(albaran + " |"));
            Assert.Contains("(@mipmap/entrega_icon.png)", Fila("5005"));   // a delivery leg
            Assert.Contains("(@mipmap/recogida_icon.png)", Fila("5007"));  // a pickup leg
            using var http = new HttpClient();
            // Reuses the token the app stored at sign-in, so the direct API calls see the same
            // data as the screen.
            http.DefaultRequestHeaders.Authorization = new("Bearer", Settings.AccesoToken);
            foreach (var (tipo, ruta) in new[] {
                (DistribucionListadoTiposEn.Todo, "listado"), (DistribucionListadoTiposEn.MensajeroAsignado, "listadomensajeroasignado"),
                (DistribucionListadoTiposEn.EnRecogidaEnReparto, "listadoenrecogidaenreparto"), (DistribucionListadoTiposEn.EnRecogida, "listadoenrecogida"),
                (DistribucionListadoTiposEn.EnReparto, "listadoenreparto"), (DistribucionListadoTiposEn.Entregado, "listadoentregado"),
                (DistribucionListadoTiposEn.Recogido, "listadorecogido"), (DistribucionListadoTiposEn.Incidencia, "listadoincidencias"),
                (DistribucionListadoTiposEn.Solucion, "listadosolucion"), (DistribucionListadoTiposEn.EntregarYRecoger, "listadoactivos") })
            {
                t.Hacer($"elegir {t.Num("selector")} {(int)tipo + 1}");   // the picker lists every value once, in order
                // The expected list is the server's own answer for courier M001 on the matching
                // route; Assert.Equal compares element by element, so order matters too.
                var json = await http.GetStringAsync($"{S.Url}/FACTWebApi/api/distribuciones/{ruta}/M001");
                var esperado = JsonConvert.DeserializeObject<DistribucionesResultVO>(json).Value.Select(d => d.Albaran.ToString());
                Assert.Equal(esperado, Albaranes(t.Pantalla));
            }
            D(105).Nombre = "Carlos Gómez Arias";                        // changed on the server; a pull shows it
            // Before the pull the list still shows the old name.
            Assert.DoesNotContain("Arias", Fila("5005"));
            t.Hacer("refrescar " + t.Num("lista ("));
            Assert.Contains("Carlos Gómez Arias", Fila("5005"));
            Assert.DoesNotContain("refrescando", t.Pantalla);
            t.Escribir("(Buscar...)", "toledo");
            Assert.Equal(new[] { "5005" }, Albaranes(t.Pantalla));
            t.Hacer("refrescar " + t.Num("lista ("));                // a reload keeps the search
            Assert.Equal(new[] { "5005" }, Albaranes(t.Pantalla));
        }

        [Fact]
        public void Escanear_CodigoYReferencia_ListanSusDistribuciones()
        {
            var t = Lista();
            // Each ESCANEAR or REFERENCIA tap opens the scanner, and the next escanear line is
            // read as its code.
            t.Tocar("ESCANEAR");
            t.Hacer("escanear 0280000000005006");
            Assert.Equal(new[] { "5006" }, Albaranes(t.Pantalla));
            t.Tocar("ESCANEAR");
            t.Hacer("escanear 028000000000500");                        // 15 characters: the DAL refuses it
            Assert.Contains("El Codigo de Barra es invalido", t.Pantalla);
            t.Tocar("ESCANEAR");
            t.Hacer("escanear 0280000000009999");                       // 16: asked, and nothing found
            Assert.Contains("No hay resultados", t.Pantalla);
            t.Tocar("REFERENCIA");
            t.Hacer("escanear PED-GRUPO");
            Assert.Equal(new[] { "5002", "5003" }, Albaranes(t.Pantalla));
            // With the network set to none, the app refuses to open the scanner.
            t.Hacer("red no");
            Assert.Contains("Operación no permitida", t.Tocar("ESCANEAR"));
        }

        [Fact]
        public void Detalle_AgrupadosLlamarYFinalizarConFirma()
        {
            var t = Lista();
            // This position is what the finished record stores as its latitude below.
            t.Hacer("gps 40.4168 -3.7038");
            Item(t, 5001);
            Assert.Contains("Envio (Entrega): 5001", t.Pantalla);
            // The [voz], [llamada] and [abrir] lines show the app called speech, the dialer and
            // the launcher.
            Assert.Contains("[voz] atención. existen 2 servicios en la misma dirección", t.Pantalla);
            Assert.Contains("[llamada] 910000001", t.Tocar("910000001"));
            Assert.Contains("[abrir] geo:0,0?q=Calle+Mayor,+10,+Madrid,+28013", t.Tocar("Calle Mayor, 10"));
            t.Tocar("Servicios en la misma dirección: 2");
            Assert.Equal(new[] { "5002", "5003" }, Albaranes(t.Pantalla));
            // This grouped list offers no Aceptar, unlike the dialog shown on finishing.
            Assert.DoesNotContain("Aceptar", t.Pantalla);
            t.Hacer("volver");

            Assert.Contains("¡Firma o Foto Obligatorio!", t.Tocar("<Finalizar>"));
            t.Escribir("entrada «»", "12345678Z");
            // The signature control is found by name and signed; the DNI typed above is stored as
            // DniRecepcion.
            t.Hacer($"firmar {t.Num("firma")}");
            t.Tocar("<Finalizar>");                                       // the others at the address, as a dialog
            // Choosing only 5002 finishes record 102 as grouped under 5001, while 103 stays out
            // for delivery.
            t.Hacer($"item {t.Num("lista (")} 1");
            t.Tocar("Aceptar");
            Assert.Contains("== Distribuciones ==", t.Pantalla);
            Assert.DoesNotContain("5001", Albaranes(t.Pantalla));
            Assert.Equal((EstadoPropioEn.ENTREGADO, "12345678Z", 40.4168m), (D(101).Estado, D(101).DniRecepcion, D(101).Latitud));
            Assert.Equal((EstadoPropioEn.ENTREGADO, true, 5001L), (D(102).Estado, D(102).Agrupado, D(102).AlbaranDeReferencia));
            Assert.Equal(EstadoPropioEn.EN_REPARTO, D(103).Estado);
            // Signatures are stored as DIS_<id>-Firma, one per finished record, the grouped one
            // included.
            Assert.True(S.Datos.Archivos.ContainsKey("DIS_101-Firma") && S.Datos.Archivos.ContainsKey("DIS_102-Firma"));
        }

        [Fact]
        public void Foto_SubidaSirveParaFinalizarSinFirma()
        {
            // The file at this path is what the foto command makes the camera hand back; its bytes
            // are compared with the upload.
            var ruta = Sesion.Foto("factapp2-foto.png");
            var t = Lista();
            Item(t, 5010);
            t.Tocar("Fotografía");
            Assert.Contains("(inactivo) <Grabar Foto>", t.Pantalla);
            t.Hacer("foto " + ruta);
            t.Tocar("Tomar Foto");
            // A further round of waiting, so the taken picture has loaded before it is saved.
            t.Hacer("esperar 0");
            t.Tocar("Grabar Foto");
            Assert.Equal(System.IO.File.ReadAllBytes(ruta), S.Datos.Archivos["DIS_110-Foto"]);
            t.Tocar("<Finalizar>");
            Assert.Contains("== Distribuciones ==", t.Pantalla);
            Assert.Equal(EstadoPropioEn.RECOGIDO, D(110).Estado);
        }

        [Fact]
        public void Incidencia_SeEnviaYElDetalleMuestraElEstado()
        {
            var t = Lista();
            Item(t, 5004);
            t.Tocar("<Incidencia>");
            // elegir without a value returns the picker's options instead of choosing one.
            var opciones = t.Hacer($"elegir {t.Num("selector")}");
            Assert.Equal(17, Regex.Matches(opciones, @"^\s+\d+\) INCIDENCIA ", RegexOptions.Multiline).Count);
            // The option is chosen by its text, so the test does not depend on its position among
            // the 17.
            t.Hacer($"elegir {t.Num("selector")} " + Regex.Match(opciones, @"(\d+)\) INCIDENCIA AUSENTE CERRADO").Groups[1].Value);
            t.Escribir("texto", "cerrado");
            t.Tocar("Aceptar");
            Assert.Contains("Envio (Recogida): 5004", t.Pantalla);
            Assert.Contains("Inc.ausencia/cerrado", t.Pantalla);
            Assert.Equal((EstadoPropioEn.INCIDENCIA_AUSENTE_CERRADO, "cerrado"), (D(104).Estado, D(104).EstadoDetalle));
        }

        [Fact]
        public void Recuperar_UnaDistribucionCompletadaSeRechaza()
        {
            var t = Lista();
            // 5006 is already delivered, so the test switches to the Entregado list to reach it.
            t.Hacer($"elegir {t.Num("selector")} {(int)DistribucionListadoTiposEn.Entregado + 1}");
            Item(t, 5006);
            Assert.Contains("La distribución no puede recuperarse", t.Tocar("<Recuperar>"));
            Assert.Equal(EstadoPropioEn.ENTREGADO, D(106).Estado);
        }

        [Fact]
        public void Deslizar_EntrarYRechazar()
        {
            var t = Lista();
            Item(t, 5009, "Entrar");
            Assert.Contains("Envio (Entrega): 5009", t.Pantalla);
            t.Hacer("volver");
            Assert.Contains("Rechazar Servicio", Item(t, 5009, "Rechazar"));
            // "si" answers the open confirmation with its first option.
            t.Hacer("si");
            Assert.True(D(109).Rechazo);
        }
    }
}
