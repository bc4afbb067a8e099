/*
 * These tests check that the app keeps working with the network off. Each test logs in through a
 * Sesion against the shared Servidor fixture. It goes offline, either with the "red no" command or
 * with the manual SI / NO switch, and then does delivery, photo or reading work. It then checks
 * that the server's data stays unchanged until the network returns or a sync is confirmed.
 * Signature and photo files are expected under the pictures folder and must be gone once they have
 * been sent.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;
using Xunit;

namespace FactApp2.Tests
{
    /// <summary>Working with no server: the work is kept in SQLite and the folders the code names, and the sync sends it.</summary>
    public class OfflineTests : IClassFixture<Servidor>
    {
        /// <summary>
        /// xUnit builds one Servidor for the whole class, so every test reads and changes the same
        /// S.Datos and S.Url.
        /// </summary>
        readonly Servidor S;
        public OfflineTests(Servidor s) { S = s; }

        /// <summary>
        /// This is the root where offline signatures and photos are expected, in per-item folders
        /// such as Dist_101 or UrbDir_701.
        /// </summary>
        static string Fotos => Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

        /// <summary>Logged in, the area's list seen online (which stores today's work), then back at the menu.</summary>
        Sesion Visto(string area)
        {
            var t = Sesion.Mensajero(S.Url, area);
            t.Hacer("volver");
            return t;
        }

        [Fact]
        public void Distribucion_SinRed_SeGuardaYSeEnviaAlVolverLaRed()
        {
            // The area must be opened while the network is still up, before "red no", so that
            // today's list is stored on the phone.
            var t = Visto("DISTRIBUCIÓN");
            t.Hacer("red no");
            // The Primary resource turns red while offline; it is checked again for the green
            // colour after the network returns.
            Assert.Equal(Color.Red, Application.Current.Resources["Primary"]);
            t.Tocar("DISTRIBUCIÓN");
            t.Hacer("volver");                                       // the menu's counts come from the phone now
            t.Tocar("DISTRIBUCIÓN");
            t.Item("5001 |");
            t.Escribir("entrada", "12345678Z");
            t.Hacer("firmar " + t.Num("firma"));
            t.Tocar("<Finalizar>");
            // A finished item drops out of the list even though nothing has reached the server
            // yet.
            Assert.DoesNotContain("5001 |", t.Pantalla);
            Assert.True(File.Exists(Path.Combine(Fotos, "Dist_101", "101_firmaoffline.jpg")));
            t.Hacer($"elegir {t.Num("selector")} {(int)DistribucionListadoTiposEn.Todo + 1}");
            t.Item("5004 |");
            t.Tocar("<Incidencia>");
            t.Hacer($"elegir {t.Num("selector")} 1");
            t.Tocar("Aceptar");
            // The server still shows EN_REPARTO, which proves that finishing offline sent nothing.
            Assert.Equal(EstadoPropioEn.EN_REPARTO, S.Datos.Distribuciones.Single(d => d.Id == 101).Estado);

            t.Hacer("volver");
            t.Hacer("volver");
            // Bringing the network back sends the stored work; every assertion after this line
            // reads the server's data.
            t.Hacer("red si");
            var d101 = S.Datos.Distribuciones.Single(d => d.Id == 101);
            Assert.Equal((EstadoPropioEn.COMPLETADO, "12345678Z"), (d101.Estado, d101.DniRecepcion));
            Assert.True(S.Datos.Archivos.ContainsKey("DIS_101-Firma"));
            // Only a numeric state of at least 200 is required here, not one specific value.
            Assert.True((int)S.Datos.Distribuciones.Single(d => d.Id == 104).Estado >= 200);
            // The local folder is deleted once its signature has been uploaded.
            Assert.False(Directory.Exists(Path.Combine(Fotos, "Dist_101")));
            Assert.Equal(Color.FromHex("#5bb600"), Application.Current.Resources["Primary"]);
        }

        [Fact]
        public async System.Threading.Tasks.Task Distribucion_SinRed_ElTelefonoBuscaCuentaYReleeLoQueGuarda()
        {
            Visto("DISTRIBUCIÓN").Hacer("red no");
            // The business layer is called directly, without screens, with the network already
            // off.
            var bl = new Solsarex.FACT.App2.Negocio.DistribucionesBLL();
            bl.Ini();
            // The barcode lookup is answered from the phone's store and finds the one item dated
            // today.
            Assert.Single((await bl.DistribucionesPorCodigoBarra("0280000000005001")).Value);      // dated today
            await bl.DistribucionActualizarEstado(new EstadoVO { Id = 101, Estado = EstadoPropioEn.INCIDENCIA, EstadoFecha = DateTime.Now });
            Assert.Equal(1, (await bl.DistribucionesCantidadesConIncidencias()).Value.NoTerminados);
            await bl.DistribucionGps(new DistribucionGpsVO { Id = 102, Latitud = 40.4168m });
            await bl.DistribucionMensajeroInfo(new DistribucionMensaInfoVO { Id = 103, DniRecepcion = "1" });
            var d = (await bl.DistribucionBuscar(104)).Value;
            (d.Estado, d.SoyReferencia, d.Modificado) = (EstadoPropioEn.COMPLETADO, true, DateTime.Now);
            // This call passes null as its first argument, with only the one modified item.
            await bl.DistribucionFinalizarCompleta(null, new System.Collections.Generic.List<DistribucionVO> { d });

            // Leida blocks on .Result, so each assertion sees a finished read of the stored row.
            DistribucionVO Leida(long id) => bl.DistribucionBuscar(id).Result.Value;
            // Each offline write is read back with today's date stamped on the item.
            Assert.Equal((EstadoPropioEn.INCIDENCIA, DateTime.Today), (Leida(101).Estado, Leida(101).Modificado.Date));
            Assert.Equal((40.4168m, DateTime.Today), (Leida(102).Latitud, Leida(102).GeolocalizacionFecha.Date));
            Assert.Equal(DateTime.Today, Leida(103).Modificado.Date);
            Assert.Equal((EstadoPropioEn.COMPLETADO, true), (Leida(104).Estado, Leida(104).SoyReferencia));
        }

        [Fact]
        public void Direccion_SinRed_FotoYFinalizarSeEnvianAlVolverLaRed()
        {
            var png = Sesion.Foto("offline-foto.png");
            var t = Visto("URBANOS");
            var urbanos = Regex.Match(t.Pantalla, @"URBANOS \d+").Value;   // counted by the server
            t.Hacer("red no");
            t.Tocar("URBANOS");
            Assert.Equal(urbanos, Regex.Match(t.Hacer("volver"), @"URBANOS \d+").Value);   // and by the phone
            t.Tocar("URBANOS");
            t.Item("9001 |");
            t.Item("Alcalá");
            t.Tocar("<Fotografía>");
            t.Hacer("foto " + png);
            t.Tocar("<Tomar Foto>");
            t.Tocar("<Grabar Foto>");
            // The photo is kept on the phone under the address's folder, UrbDir_701.
            Assert.True(File.Exists(Path.Combine(Fotos, "UrbDir_701", "701_fotooffline.jpg")));
            t.Tocar("<Finalizar>");                                  // the photo stands in for the signature offline too
            // Finalizing offline leaves the server's address unfinished.
            Assert.False(S.Datos.Direcciones.Single(d => d.Id == 701).Finalizada);

            t.Hacer("volver");
            t.Hacer("volver");
            t.Hacer("volver");
            // The three "volver" calls before this line return to the menu before the network
            // comes back.
            t.Hacer("red si");
            Assert.True(S.Datos.Direcciones.Single(d => d.Id == 701).Finalizada);
            // The uploaded bytes must match the source PNG exactly.
            Assert.Equal(File.ReadAllBytes(png), S.Datos.Archivos["DIR_701-Foto"]);
        }

        [Fact]
        public void Lectura_ConElInterruptorManual_SeGuardaYElBotonLaSincroniza()
        {
            var t = new Sesion();
            t.Entrar(S.Url, "mensajero", "1234");
            t.Tocar("SI / NO");                                       // works offline with the network up
            t.Tocar("PUNTO DE CONTROL");
            t.Hacer("volver");
            t.Tocar("PUNTO DE CONTROL");
            t.Escribir("(Código manual)", @"0280000000005010\n");
            Assert.Contains("Código leido: 0280000000005010", t.Pantalla);
            // The reading is shown on screen but is not sent while the switch is off.
            Assert.Empty(S.Datos.Lecturas);

            t.Hacer("volver");
            // Leaving the screen does not send anything either; only the sync button does.
            Assert.Empty(S.Datos.Lecturas);
            t.Tocar("SI / NO");                                       // back online by hand
            t.Tocar("generico_icon.png>");                           // Sincronizar
            Assert.Contains("¿Desea sincronizar", t.Pantalla);
            t.Hacer("si");
            // Confirming the sync sends exactly one reading.
            Assert.Single(S.Datos.Lecturas);
        }
    }
}
