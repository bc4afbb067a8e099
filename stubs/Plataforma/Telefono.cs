// Stand-in for the phone: starts the app on the platform stand-in and lets a user (or a test) drive it through the text screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Plataforma
{
    public class Telefono
    {
        internal static string Foto;
        static readonly StringBuilder salida = new StringBuilder();
        static readonly List<Pregunta> preguntas = new List<Pregunta>();
        static Telefono actual;

        readonly HiloUI ui = new HiloUI();
        readonly Pantalla pantalla = new Pantalla();

        // Starts the app the way the Android head did: platform services, system resources, the application, its start.
        public static Telefono Start(Func<Application> crearApp)
        {
            actual?.ui.Parar();
            actual?.pantalla.Cerrar();
            var t = actual = new Telefono();
            // The phone gives the app its data and pictures folders.
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            Environment.GetFolderPath(Environment.SpecialFolder.MyPictures, Environment.SpecialFolderOption.Create);
            Foto = null;
            Geolocation.Posicion = null;
            Connectivity.Reiniciar();
            lock (preguntas) preguntas.Clear();
            var servicios = new Servicios(t.ui);
            Device.PlatformServices = servicios;
            Device.Info = new Pantalla360();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(servicios);
            t.ui.Despues = t.pantalla.Refrescar;
            t.ui.Send(_ =>
            {
                var app = crearApp();
                Application.Current = app;
                t.pantalla.Refrescar();
                app.SendStart();
            }, null);
            t.Inicio = t.Mostrar(TimeSpan.Zero);
            return t;
        }

        // The first screen, once the app has started and gone quiet.
        public string Inicio { get; private set; }

        // Runs one command line (or answers the open question) and returns what the screen shows afterwards.
        public string Ejecutar(string comando)
        {
            var esperar = TimeSpan.Zero;
            var p = comando.Trim().Split(new[] { ' ' }, 2);
            if (p[0] == "esperar" && p.Length > 1 && double.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var s))
                esperar = TimeSpan.FromSeconds(s);
            ui.Poner(() =>
            {
                var pregunta = Abierta();
                if (pregunta != null) pregunta.Contestar(comando.Trim());
                else pantalla.Ejecutar(comando);
            });
            return Mostrar(esperar);
        }

        // The phone at a terminal: standard input line by line, until `salir` or the end of input.
        public void Correr()
        {
            Console.Write(Inicio);
            string linea;
            while ((linea = Console.ReadLine()) != null && linea.Trim() != "salir")
            {
                if (Console.IsInputRedirected) Console.WriteLine("> " + linea);
                Console.Write(Ejecutar(linea));
            }
        }

        string Mostrar(TimeSpan esperar)
        {
            if (esperar > TimeSpan.Zero) ui.Adelantar(esperar);
            string texto = null;
            // A picture loads when it is first drawn; what its loading changes shows in the next drawing.
            do
            {
                Esperar(esperar);
                pantalla.ImagenNueva = false;
                ui.Send(_ => texto = pantalla.Dibujar(Abierta()), null);
            }
            while (pantalla.ImagenNueva);
            lock (salida)
            {
                texto = salida + texto;
                salida.Clear();
            }
            return texto;
        }

        // Until the UI thread is quiet: nothing left to run, or only async work still going for a while.
        void Esperar(TimeSpan esperar)
        {
            var limite = DateTime.UtcNow + TimeSpan.FromSeconds(30);
            var maxOcupado = TimeSpan.FromSeconds(Math.Min(10, Math.Max(2, esperar.TotalSeconds)));
            DateTime? quieto = null, vacio = null;
            while (DateTime.UtcNow < limite)
            {
                var ahora = DateTime.UtcNow;
                quieto = ui.Quieto(Abierta() != null) ? quieto ?? ahora : (DateTime?)null;
                vacio = ui.Quieto(true) ? vacio ?? ahora : (DateTime?)null;
                if (ahora - quieto >= TimeSpan.FromMilliseconds(150) || ahora - vacio >= maxOcupado) break;
                Thread.Sleep(10);
            }
        }

        internal static void Aviso(string linea) { lock (salida) salida.AppendLine(linea); }

        // An alert or action sheet; it waits for the next input line unless it has a single button.
        internal static void Preguntar(string texto, string[] opciones, int siNo, Action<int> alResponder)
        {
            if (opciones.Length <= 1)
            {
                Aviso("[aviso] " + texto + (opciones.Length == 1 ? " [" + opciones[0] + "]" : ""));
                actual.ui.Poner(() => alResponder(0));
                return;
            }
            lock (preguntas) preguntas.Add(new Pregunta { Texto = texto, Opciones = opciones, SiNo = siNo, AlResponder = alResponder });
        }

        static Pregunta Abierta() { lock (preguntas) return preguntas.FirstOrDefault(); }

        internal class Pregunta
        {
            internal string Texto;
            internal string[] Opciones;
            internal int SiNo; // 1: si = first option and no = last; 0: no = dismiss; -1: no = last option
            internal Action<int> AlResponder;

            public override string ToString() =>
                "[pregunta] " + Texto + "\n" + string.Concat(Opciones.Select((o, i) => $"  {i + 1}) {o}\n")) +
                (SiNo > 0 ? "  (si / no / número)\n" : "  (número / texto / no)\n");

            internal void Contestar(string r)
            {
                int i;
                if (r == "si" && SiNo > 0) i = 0;
                else if (r == "no") i = SiNo == 0 ? -1 : Opciones.Length - 1;
                else if (int.TryParse(r, out i) && i >= 1 && i <= Opciones.Length) i--;
                else if ((i = Array.FindIndex(Opciones, o => string.Equals(o, r, StringComparison.OrdinalIgnoreCase))) < 0)
                {
                    Aviso("(respuesta no válida)");
                    return;
                }
                lock (preguntas) preguntas.Remove(this);
                AlResponder(i);
            }
        }
    }
}
