// Stand-in for the phone's half of Xamarin.Forms: the UI thread, timers, named sizes and system resources.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Plataforma
{
    // One UI thread with its own SynchronizationContext; timers run on a clock that `esperar` can move forward.
    class HiloUI : SynchronizationContext
    {
        readonly Queue<Action> cola = new Queue<Action>();
        readonly List<(TimeSpan vence, TimeSpan cada, Func<bool> accion)> relojes = new List<(TimeSpan, TimeSpan, Func<bool>)>();
        readonly Stopwatch reloj = Stopwatch.StartNew();
        TimeSpan adelanto;
        int operaciones;
        bool ocupado, parado;
        internal readonly Thread Hilo;
        internal Action Despues = () => { };

        internal HiloUI()
        {
            Hilo = new Thread(Bucle) { IsBackground = true, Name = "UI" };
            Hilo.Start();
        }

        TimeSpan Ahora => reloj.Elapsed + adelanto;

        public override void Post(SendOrPostCallback d, object state) => Poner(() => d(state));
        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == Hilo) { d(state); return; }
            var hecho = new ManualResetEventSlim();
            Poner(() => { try { d(state); } finally { hecho.Set(); } });
            hecho.Wait();
        }
        public override void OperationStarted() => Interlocked.Increment(ref operaciones);
        public override void OperationCompleted() => Interlocked.Decrement(ref operaciones);
        public override SynchronizationContext CreateCopy() => this;

        internal void Poner(Action a) { lock (cola) { cola.Enqueue(a); Monitor.PulseAll(cola); } }

        internal void Temporizador(TimeSpan cada, Func<bool> accion)
        {
            lock (cola) { relojes.Add((Ahora + cada, cada, accion)); Monitor.PulseAll(cola); }
        }

        internal void Parar() { lock (cola) { parado = true; Monitor.PulseAll(cola); } }

        internal void Adelantar(TimeSpan t) { lock (cola) { adelanto += t; Monitor.PulseAll(cola); } }

        // Quiet: nothing queued or running, no timer due and, unless told otherwise, no async void handler still going.
        internal bool Quieto(bool sinOperaciones)
        {
            lock (cola)
                return cola.Count == 0 && !ocupado && !relojes.Any(r => r.vence <= Ahora) && (operaciones == 0 || sinOperaciones);
        }

        void Bucle()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                Action a = null;
                lock (cola)
                {
                    while (a == null)
                    {
                        if (parado) return;
                        var i = relojes.FindIndex(r => r.vence <= Ahora);
                        if (i >= 0)
                        {
                            var r = relojes[i];
                            relojes.RemoveAt(i);
                            a = () => { if (r.accion()) Temporizador(r.cada, r.accion); };
                        }
                        else if (cola.Count > 0)
                            a = cola.Dequeue();
                        else
                        {
                            if (relojes.Count == 0) Monitor.Wait(cola);
                            else Monitor.Wait(cola, TimeSpan.FromTicks(Math.Max(0, (relojes.Min(r => r.vence) - Ahora).Ticks)));
                        }
                    }
                    ocupado = true;
                }
                // An exception from queued work is printed and the loop carries on; on a real
                // phone an unhandled UI-thread exception ends the app.
                try { a(); }
                catch (Exception e) { Telefono.Aviso("[excepción] " + e); }
                try { Despues(); }
                catch (Exception e) { Telefono.Aviso("[excepción] " + e); }
                lock (cola) ocupado = false;
            }
        }
    }

    class Servicios : IPlatformServices, ISystemResourcesProvider
    {
        readonly HiloUI ui;
        internal Servicios(HiloUI ui) { this.ui = ui; }

        public bool IsInvokeRequired => Thread.CurrentThread != ui.Hilo;
        /// <summary>
        /// Always Light here, whereas a real device reports its system theme.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public string RuntimePlatform => Device.Android;
        public void BeginInvokeOnMainThread(Action action) => ui.Poner(action);
        public void StartTimer(TimeSpan interval, Func<bool> callback) => ui.Temporizador(interval, callback);
        public Ticker CreateTicker() => new Animador(ui);
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => GetMD5Hash(input);
        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: case NamedSize.Caption: return 12;
                case NamedSize.Medium: case NamedSize.Body: return 16;
                case NamedSize.Large: return 20;
                case NamedSize.Subtitle: return 18;
                case NamedSize.Title: return 22;
                case NamedSize.Header: return 24;
                default: return 14;
            }
        }
        /// <summary>
        /// Every name gives Color.Default here; the real platform looks the name up among the
        /// system colors.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;
        /// <summary>
        /// The cancellation token is ignored here, so it cannot stop the download.
        /// </summary>
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new HttpClient().GetStreamAsync(uri);
        public IIsolatedStorageFile GetUserStoreForApplication() => new Almacen();
        /// <summary>
        /// Only prints the address; no browser or other app opens.
        /// </summary>
        public void OpenUriAction(Uri uri) => Telefono.Aviso("[abrir] " + uri);
        /// <summary>
        /// Only prints a line; the program keeps running, unlike the real call, which ends the app.
        /// </summary>
        public void QuitApplication() => Telefono.Aviso("[la app se cierra]");
        /// <summary>
        /// Always zero-sized, since no native view is measured here.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);

        /// <summary>
        /// An empty dictionary here, so the device's built-in styles and resources are absent.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        // The screen has no frames: a running animation gets one tick per pass of the UI thread, each one second long.
        class Animador : Ticker
        {
            readonly HiloUI ui;
            bool activo;
            internal Animador(HiloUI ui) { this.ui = ui; }
            protected override void EnableTimer() { activo = true; ui.Poner(Tic); }
            protected override void DisableTimer() => activo = false;
            void Tic() { if (!activo) return; SendSignals(1000); ui.Poner(Tic); }
        }
    }

    // The app's own storage (Xamarin.Forms keeps its image cache there), under LocalApplicationData.
    class Almacen : IIsolatedStorageFile
    {
        static string Ruta(string p) => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), p);
        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Ruta(path)));
        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Ruta(path)));
        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Ruta(path)));
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Ruta(path))));
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(Ruta(path), mode, access, share));
    }

    class Pantalla360 : Xamarin.Forms.Internals.DeviceInfo
    {
        /// <summary>
        /// Fixed screen metrics; a real device reports its own.
        /// </summary>
        public override Size PixelScreenSize => new Size(720, 1280);
        public override Size ScaledScreenSize => new Size(360, 640);
        public override double ScalingFactor => 2;
    }
}
