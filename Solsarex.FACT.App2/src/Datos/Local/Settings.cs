/*
 * Persists app-wide values such as the service name, server address, user identity, credentials,
 * token and device id in the platform key-value preferences through Plugin.Settings. Each static
 * property reads its value under a fixed key with a default and writes it back under that same
 * key. Values therefore survive restarts, and a property whose key string changes starts again
 * from its default.
 */
using Plugin.Settings.Abstractions;

namespace Solsarex.FACT.App2.Datos.Local
{
    /// <summary>
    /// This is the Settings static class that can be used in your Core solution or in any
    /// of your client applications. All settings are laid out the same exact way with getters
    /// and setters. 
    /// </summary>
    public static class Settings
    {
        private static ISettings AppSettings
        {
            get
            {
                // Fetched on every access rather than cached, so each getter and setter goes to
                // the plugin's current instance.
                return Plugin.Settings.CrossSettings.Current;
            }
        }

        #region Setting Constants

        
        public static string WebServiceMaestro
        {
            get
            {
                // Yields FACTWebApi until a different value has been stored.
                return AppSettings.GetValueOrDefault("WebServiceMaestro", "FACTWebApi");
            }
            set
            {
                AppSettings.AddOrUpdateValue("WebServiceMaestro", value);
            }
        }

        public static string Url
        {
            get
            {
                // Empty string until set; the other string properties below use the same default.
                return AppSettings.GetValueOrDefault("Url", "");
            }
            set
            {
                AppSettings.AddOrUpdateValue("Url", value);
            }
        }


        public static string UsuarioCodigo
        {
            get
            {
                return AppSettings.GetValueOrDefault("UsuarioCodigo", "");
            }
            set
            {
                AppSettings.AddOrUpdateValue("UsuarioCodigo", value);
            }
        }
        public static string Usuario
        {
            get
            {
                return AppSettings.GetValueOrDefault("Usuario", "");
            }
            set
            {
                AppSettings.AddOrUpdateValue("Usuario", value);
            }
        }
        public static string Clave
        {
            get
            {
                return AppSettings.GetValueOrDefault("Clave", "");
            }
            set
            {
                // Stored under the key Clave like any other preference value, and read back as
                // given.
                AppSettings.AddOrUpdateValue("Clave", value);
            }
        }
        public static string Email
        {
            get
            {
                return AppSettings.GetValueOrDefault("Email", "");
            }
            set
            {
                AppSettings.AddOrUpdateValue("Email", value);
            }
        }
        public static string AccesoToken
        {
            get
            {
                return AppSettings.GetValueOrDefault("AccesoToken", "");
            }
            set
            {
                AppSettings.AddOrUpdateValue("AccesoToken", value);
            }
        }
        public static string DeviceId
        {
            get
            {
                return AppSettings.GetValueOrDefault("DeviceId", "");
            }
            set
            {
                AppSettings.AddOrUpdateValue("DeviceId", value);
            }
        }
        public static bool DireccionLeer
        {
            get
            {
                // The only boolean setting, which reads as true when it has never been written.
                return AppSettings.GetValueOrDefault("DireccionLeer", true);
            }
            set
            {
                AppSettings.AddOrUpdateValue("DireccionLeer", value);
            }
        }

        #endregion
    }
}
