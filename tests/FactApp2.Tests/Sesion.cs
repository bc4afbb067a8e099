using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using FactWebApi;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Plataforma;
using Solsarex.FACT.App2.Droid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FactApp2.Tests
{
    /// <summary>The replacement web API, started in-process on a loopback port for one test class.</summary>
    public class Servidor : IAsyncLifetime
    {
        public WebApplication App;
        public string Url;
        public DatosFact Datos => App.Services.GetRequiredService<DatosFact>();

        public async Task InitializeAsync()
        {
            App = ServidorFact.Crear(new[] { "--urls", "http://127.0.0.1:0" });
            await App.StartAsync();
            Url = App.Urls.First();
        }

        public Task DisposeAsync() => App.StopAsync();
    }

    /// <summary>
    /// The phone as the head starts it, driven through its text screen as a user would: each step finds the element by the
    /// text it shows and sends the command with its number.
    /// </summary>
    public class Sesion
    {
        static int telefonos;

        public readonly Telefono Telefono;
        public string Pantalla;

        /// <summary>A new phone: its own HOME (settings, SQLite, offline files), as a clean install.</summary>
        public Sesion()
        {
            var home = Path.Combine(Path.GetTempPath(), "factapp2-tests-" + Environment.ProcessId, (++telefonos).ToString());
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            // A new process too: the app's static database and sync flag start again.
            typeof(Solsarex.FACT.App2.App).GetField("_Db", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(Solsarex.FACT.App2.App).GetField("sincronizando", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            Telefono = MainActivity.Iniciar();
            Pantalla = Telefono.Ejecutar("esperar 0");
        }

        /// <summary>A new phone with the courier logged in, on the area's page.</summary>
        public static Sesion Mensajero(string url, string area)
        {
            var t = new Sesion();
            t.Entrar(url, "mensajero", "1234");
            t.Tocar(area);
            return t;
        }

        /// <summary>A one-pixel PNG written to a temporary file, for the camera to hand over.</summary>
        public static string Foto(string nombre)
        {
            var ruta = Path.Combine(Path.GetTempPath(), nombre);
            File.WriteAllBytes(ruta, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg=="));
            return ruta;
        }

        public string Hacer(string comando) => Pantalla = Telefono.Ejecutar(comando);

        /// <summary>Number of the first numbered element whose line holds the text.</summary>
        public int Num(string texto)
        {
            var m = Pantalla.Split('\n').Select(l => Regex.Match(l, @"^\s*\[(\d+)\]")).Zip(Pantalla.Split('\n'))
                .FirstOrDefault(x => x.First.Success && x.Second.Contains(texto));
            Assert.True(m.First != null && m.First.Success, "No está en pantalla: " + texto + "\n" + Pantalla);
            return int.Parse(m.First.Groups[1].Value);
        }

        /// <summary>Taps the item of the list whose line holds the text.</summary>
        public string Item(string texto) =>
            Hacer($"item {Num("lista")} {Regex.Match(Pantalla, @"^\s+(\d+)\) .*" + Regex.Escape(texto), RegexOptions.Multiline).Groups[1].Value}");

        public string Tocar(string texto) => Hacer("tocar " + Num(texto));
        public string Escribir(string campo, string texto) => Hacer("escribir " + Num(campo) + " " + texto);

        /// <summary>Configuración: the server's URL, PING and GRABAR; then the user logs in from InicioPage.</summary>
        public string Entrar(string url, string usuario, string clave)
        {
            Configurar(url);
            Escribir("(Usuario)", usuario);
            Escribir("(Contraseña)", clave);
            return Tocar("ENTRAR");
        }

        public string Configurar(string url)
        {
            Tocar("CONFIGURACIÓN");
            Escribir("entrada", url);
            Tocar("PING");
            return Tocar("GRABAR");
        }
    }
}
