// Stand-in for Xamarin.Essentials (its netstandard build only throws): the phone's devices, driven from the text screen.
using System;
using System.Reflection;
using System.Threading.Tasks;
using Plataforma;

namespace Xamarin.Essentials
{
    public enum DevicePlatform { Unknown, Android }
    public enum DeviceIdiom { Unknown, Phone, Tablet, Desktop, TV, Watch }
    public enum DeviceType { Unknown, Physical, Virtual }
    public enum GeolocationAccuracy { Default, Lowest, Low, Medium, High, Best }
    public enum NetworkAccess { Unknown, None, Local, ConstrainedInternet, Internet }
    public enum BrowserLaunchMode { SystemPreferred, External }

    public class FeatureNotSupportedException : Exception { }
    public class FeatureNotEnabledException : Exception { }
    public class PermissionException : UnauthorizedAccessException { }

    public static class DeviceInfo
    {
        public static string Model => "Pantalla de texto";
        public static string Manufacturer => "Plataforma";
        public static string Name => Environment.MachineName;
        public static string VersionString => Environment.OSVersion.Version.ToString();
        public static DevicePlatform Platform => DevicePlatform.Android;
        public static DeviceIdiom Idiom => DeviceIdiom.Phone;
        public static DeviceType DeviceType => DeviceType.Virtual;
    }

    public static class VersionTracking
    {
        public static string CurrentVersion => Assembly.GetEntryAssembly()?.GetName().Version?.ToString();
    }

    public class Location
    {
        public Location() { }
        public Location(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double? Altitude { get; set; }
    }

    public class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy, TimeSpan timeout) { DesiredAccuracy = accuracy; Timeout = timeout; }
        public GeolocationAccuracy DesiredAccuracy { get; set; }
        public TimeSpan Timeout { get; set; }
    }

    /// <summary>
    /// Unlike Xamarin.Essentials, which asks the device's location service, both calls ignore their
    /// arguments and return at once whatever Posicion holds, null when nothing was set.
    /// </summary>
    public static class Geolocation
    {
        internal static Location Posicion;
        public static Task<Location> GetLastKnownLocationAsync() => Task.FromResult(Posicion);
        public static Task<Location> GetLocationAsync(GeolocationRequest request) => Task.FromResult(Posicion);
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access) { NetworkAccess = access; }
        public NetworkAccess NetworkAccess { get; }
    }

    public static class Connectivity
    {
        static NetworkAccess acceso = NetworkAccess.Internet;
        public static NetworkAccess NetworkAccess
        {
            get => acceso;
            internal set { acceso = value; ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(value)); }
        }
        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
        internal static void Reiniciar() => acceso = NetworkAccess.Internet;
    }

    /// <summary>
    /// Unlike Xamarin.Essentials, this class and the speech, dialer, launcher and browser classes
    /// below reach no device or app; each only appends a tagged line through Telefono.Aviso, shown
    /// ahead of the next screen.
    /// </summary>
    public static class Vibration
    {
        public static void Vibrate() => Telefono.Aviso("[vibración]");
        public static void Vibrate(TimeSpan duration) => Telefono.Aviso("[vibración] " + duration.TotalSeconds + " s");
    }

    public static class TextToSpeech
    {
        public static Task SpeakAsync(string text) { Telefono.Aviso("[voz] " + text); return Task.CompletedTask; }
    }

    public static class PhoneDialer
    {
        public static void Open(string number) => Telefono.Aviso("[llamada] " + number);
    }

    public static class Launcher
    {
        public static Task OpenAsync(string uri) { Telefono.Aviso("[abrir] " + uri); return Task.CompletedTask; }
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode) { Telefono.Aviso("[navegador] " + uri); return Task.CompletedTask; }
        public static Task OpenAsync(Uri uri, BrowserLaunchMode launchMode) => OpenAsync(uri.AbsoluteUri, launchMode);
    }
}
