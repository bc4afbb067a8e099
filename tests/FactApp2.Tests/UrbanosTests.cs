/*
 * Drives the URBANOS area through Sesion against a Servidor shared by the class. It covers today's
 * service list, one service's addresses, and an address's detail page with its finish, recover,
 * incident, photo, call and map actions. Elements are found by the text on their line, or through
 * Tras by the label line above them. Each check compares the screen with the server's data. Tests
 * that add records remove them in finally, so later tests in the class still see the seed.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Solsarex.FACT.WebApi2.VO;
using Xunit;

namespace FactApp2.Tests
{
    /// <summary>Urban services and their addresses, online. Seed: M001 has 9001 (701, 702) and 9002 (703 finished, 704).</summary>
    public class UrbanosTests : IClassFixture<Servidor>
    {
        readonly Servidor S;
        public UrbanosTests(Servidor s) { S = s; }

        UrbanoDireccionVO Dir(long id) => S.Datos.Direcciones.First(x => x.Id == id);

        /// <summary>Taps a button or swipe action drawn on the list line that holds the text.</summary>
        static string Accion(Sesion t, string fila, string boton) =>
            t.Hacer("tocar " + Regex.Match(t.Pantalla.Split('\n').First(l => l.Contains(fila)), @"\[(\d+)\] <" + boton).Groups[1].Value);

        /// <summary>Number of the first element after the line that reads the label.</summary>
        static int Tras(Sesion t, string etiqueta)
        {
            // Finds the line whose trimmed text equals the label and returns the first element
            // number on a later line; if no line matches, FindIndex gives -1 and the search starts
            // at the top of the screen.
            var l = t.Pantalla.Split('\n');
            return int.Parse(l.Skip(Array.FindIndex(l, x => x.Trim() == etiqueta) + 1).Select(x => Regex.Match(x, @"^\[(\d+)\]"))
                .First(m => m.Success).Groups[1].Value);
        }

        /// <summary>
        /// Opens a fresh phone on URBANOS, then the service, then one of its addresses; the " |"
        /// after the number keeps the match on the service's own line.
        /// </summary>
        Sesion Direccion(long servicio, string direccion)
        {
            var t = Sesion.Mensajero(S.Url, "URBANOS");
            t.Item(servicio + " |");
            t.Item(direccion);
            return t;
        }

        [Fact]
        public void Servicios_ConSusCifras_YBuscador()
        {
            var t = Sesion.Mensajero(S.Url, "URBANOS");
            // Every service of M001 today must appear with an icon chosen by Finalizada, its
            // figures, and today's date as dd/MM.
            foreach (var s in S.Datos.ServiciosHoy.Where(s => s.MensajeroCodigo == "M001"))
                Assert.Contains($"(@mipmap/{(s.Finalizada ? "finalizar_icon" : "finalizar_inact_icon")}.png) {s.Numero} | {s.ArticuloCodigo} {s.RazonSocial} Fin: {s.DirFin} Total: {s.Cantidad} Fecha: {DateTime.Today:dd/MM}", t.Pantalla);
            Assert.DoesNotContain("9003", t.Pantalla);
            // Three filters of different kinds each narrow the list to the single service 9002,
            // confirmed by the lista (1) header.
            foreach (var filtro in new[] { "PAPEL", "cli002", "9002" })
            {
                t.Escribir("Buscar...", filtro);
                Assert.Contains("lista (1)", t.Pantalla);
                Assert.Contains("9002 | URB-EXP", t.Pantalla);
            }
            // A filter with no match gives an empty list with No hay resultados right under the
            // header; the filter is then cleared so the added service can show after the refresh.
            t.Escribir("Buscar...", "zzz");
            Assert.Contains("lista (0)\nNo hay resultados", t.Pantalla);
            t.Escribir("Buscar...", "");
            var nuevo = new ServicioUrbanoVO { Numero = 9009, ArticuloCodigo = "URB", RazonSocial = "Nuevo", ClienteCodigo = "CLI009", MensajeroCodigo = "M001", Fecha = DateTime.Today };
            // The service is added to the server's data, not through the app, so only the refresh
            // brings it to the screen; finally removes it so the other tests sharing this server
            // see the seed.
            S.Datos.Servicios.Add(nuevo);
            try
            {
                t.Hacer("refrescar " + t.Num("lista"));
                Assert.Contains("9009 | URB Nuevo", t.Pantalla);
            }
            finally { S.Datos.Servicios.Remove(nuevo); }
        }

        [Fact]
        public void Rechazar_PideConfirmacion()
        {
            var t = Sesion.Mensajero(S.Url, "URBANOS");
            // Rejecting asks first: no leaves Rechazo false on the server, and si sets it.
            Accion(t, "9002 |", "Rechazar");
            Assert.Contains("Rechazar Servicio:", t.Pantalla);
            t.Hacer("no");
            Assert.False(S.Datos.Servicios.First(s => s.Numero == 9002).Rechazo);
            Accion(t, "9002 |", "Rechazar");
            t.Hacer("si");
            Assert.True(S.Datos.Servicios.First(s => s.Numero == 9002).Rechazo);
            // The Entrar action on a service line opens that service's address list.
            Accion(t, "9001 |", "Entrar");
            Assert.Contains("== Servicio: 9001 / URB ==", t.Pantalla);
        }

        [Fact]
        public void Direcciones_Refresco_YBuscador()
        {
            var t = Sesion.Mensajero(S.Url, "URBANOS");
            t.Item("9001 |");
            // Each address shows an icon for its kind, pickup or delivery.
            Assert.Contains("Alcalá (@mipmap/recogida_icon.png)", t.Pantalla);
            Assert.Contains("Prado (@mipmap/entrega_icon.png)", t.Pantalla);
            t.Escribir("Buscar...", "PRAD");
            Assert.Contains("lista (1)", t.Pantalla);
            Assert.DoesNotContain("Alcalá", t.Pantalla);
            t.Escribir("Buscar...", "");
            // Service 9001 starts with two addresses, so the added one makes the count 3 after the
            // refresh.
            var nueva = new UrbanoDireccionVO { Id = 799, LLamadaNumero = 9001, Direccion = "Serrano", Orden = 3, Activo = true };
            S.Datos.Direcciones.Add(nueva);
            try
            {
                t.Hacer("refrescar " + t.Num("lista"));
                Assert.Contains("lista (3)", t.Pantalla);
                Assert.Contains("Serrano", t.Pantalla);
            }
            finally { S.Datos.Direcciones.Remove(nueva); }
        }

        [Fact]
        public void Detalle_LeidoEnVoz_ConBotonesSegunEstado()
        {
            var t = Direccion(9001, "Prado");
            Assert.Contains("==  Servicio: 9001 / E / 2 ==", t.Pantalla);
            // The detail page reads the address aloud in lowercase; for an unfinished address it
            // offers Finalizar, while Recuperar stays inactive.
            Assert.Contains("[voz] paseo prado, 18, madrid, 28014", t.Pantalla);
            Assert.Contains("DIRECCIÓN ENTREGA", t.Pantalla);
            Assert.Contains("10:00hs. a 13:00hs.", t.Pantalla);
            Assert.Contains("(inactivo) <Recuperar>", t.Pantalla);
            Assert.Matches(@"\[\d+\] <Finalizar>", t.Pantalla);
        }

        [Fact]
        public void Finalizar_ConFirma_YSinElla()
        {
            var t = Direccion(9001, "Alcalá");
            // Fields are located by the label line above them, since they carry no text of their
            // own.
            t.Hacer($"escribir {Tras(t, "Kilómetros:")} 12.5");
            t.Hacer($"escribir {Tras(t, "DNI/NIE")} 12345678Z");
            t.Hacer($"escribir {Tras(t, "Nombre")} Ana Ruiz");
            t.Hacer($"tocar {Tras(t, "Lluvia")}");
            // A waiting time of 1:30 is stored as a time on 1900-01-01, 01:30:00, as asserted
            // below.
            t.Hacer($"escribir {Tras(t, "Horas de Espera:")} 1:30");
            // Without a signature or a photo the address cannot be finished: a message shows and
            // record 701 stays open.
            t.Tocar("<Finalizar>");
            Assert.Contains("¡Firma o Foto Obligatorio!", t.Pantalla);
            Assert.False(Dir(701).Finalizada);
            t.Hacer("firmar " + t.Num("firma"));
            // The gps command sets the position that the finish records, giving a Latitud of
            // 40.42.
            t.Hacer("gps 40.42 -3.69");
            t.Tocar("<Finalizar>");
            Assert.Contains("(@mipmap/finalizar_icon.png) Alcalá", t.Pantalla);
            var d = Dir(701);
            Assert.True(d.Finalizada);
            Assert.Equal((12.5m, "12345678Z", "Ana Ruiz", true, "M001", 40.42m), (d.Km, d.DniRecepcion, d.NombreRecepcion, d.LLuvia, d.UsuarioCodigo, d.Latitud));
            Assert.Equal(new DateTime(1900, 1, 1, 1, 30, 0), d.TiempoEspera);
            // The signature is uploaded as a file under the key DIR_701-Firma.
            Assert.True(S.Datos.Archivos.ContainsKey("DIR_701-Firma"));
        }

        [Fact]
        public void Recuperar_ReabreLaDireccion()
        {
            // Address 703 is finished in the seed, so Finalizar is inactive; Recuperar reopens it,
            // returns to the service's address list and clears Finalizada on the server.
            var t = Direccion(9002, "Arenal");
            Assert.Contains("Finalizado a ", t.Pantalla);
            Assert.Contains("(inactivo) <Finalizar>", t.Pantalla);
            t.Tocar("<Recuperar>");
            Assert.Contains("== Servicio: 9002 / URB-EXP ==", t.Pantalla);
            Assert.False(Dir(703).Finalizada);
        }

        [Fact]
        public void Incidencia_TipoObligatorio_YCancelar()
        {
            var t = Direccion(9001, "Prado");
            // Cancel returns to the detail page without saving; Aceptar stays inactive until an
            // incident type is chosen, and option 2 is stored as the code CER.
            t.Tocar("<Incidencia>");
            t.Tocar("<Cancelar>");
            Assert.Contains("==  Servicio: 9001 / E / 2 ==", t.Pantalla);
            t.Tocar("<Incidencia>");
            Assert.Contains("(inactivo) <Aceptar>", t.Pantalla);
            t.Hacer($"elegir {t.Num("selector")} 2");
            t.Escribir("texto", "Persiana bajada");
            t.Hacer("gps 40.41 -3.69");
            t.Tocar("<Aceptar>");
            Assert.Contains("==  Servicio: 9001 / E / 2 ==", t.Pantalla);
            var d = Dir(702);
            Assert.Equal(("CER", "Persiana bajada", 40.41m), (d.IncidenciaCodigo, d.IncidenciaDescripcion, d.Latitud));
            t.Hacer("volver");
            // Back on the list, the address shows the incident icon next to its delivery icon.
            Assert.Contains("Prado (@mipmap/entrega_icon.png) (@mipmap/incidencia_paquete_icon.png)", t.Pantalla);
        }

        [Fact]
        public void Foto_SubidaYValeParaFinalizar()
        {
            var png = Sesion.Foto("urbanos-foto.png");
            var t = Direccion(9002, "Fuencarral");
            t.Tocar("<Fotografía>");
            Assert.Contains("(inactivo) <Grabar Foto>", t.Pantalla);
            // The foto command hands the PNG to the camera; Grabar Foto stays inactive until a
            // photo is taken.
            t.Hacer("foto " + png);
            t.Tocar("<Tomar Foto>");
            t.Hacer("esperar 0");
            t.Tocar("<Grabar Foto>");
            // The server receives the file's exact bytes under DIR_704-Foto, and the photo alone,
            // with no signature, lets 704 be finished.
            Assert.Equal(File.ReadAllBytes(png), S.Datos.Archivos["DIR_704-Foto"]);
            t.Tocar("<Finalizar>");
            Assert.True(Dir(704).Finalizada);
        }

        [Fact]
        public void Llamar_YNavegar()
        {
            var t = Direccion(9001, "Prado");
            // Tapping the phone number starts a call; tapping the address opens a geo URI with the
            // spaces in its query turned into +.
            Assert.Contains("[llamada] 600001702", t.Tocar("<600001702>"));
            Assert.Contains("[abrir] geo:0,0?q=Paseo+Prado,+18,+Madrid,+28014", t.Tocar("<Paseo Prado"));
        }
    }
}
