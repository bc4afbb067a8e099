/*
 * Gathers diagnostic information for a system screen: server data from BLL.Sistema, the app
 * version, the last known location and a device description. SistemaInformacion is the entry point
 * and runs these steps in order. It stops after the server call if that fails, so the other
 * properties refresh only on success. Each value is exposed through a property that calls
 * OnPropertyChanged by name.
 */
using System;
using System.Threading.Tasks;

using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Essentials;

namespace Solsarex.FACT.App2.ViewModels
{
    class SistemaVM : BaseVM
    {
        /// <summary>
        /// Created and initialised with Ini in the constructor; SistemaInformacion depends on it.
        /// </summary>
        BLL bl;

        public SistemaVM()
        {
            Titulo = "Sistema";
            _dispositivo = string.Empty;
            // Starts as an empty Location, so Geolocalizacion is not null before the first lookup.
            _geolocalizacion =new Location();
            bl = new BLL();
            bl.Ini();
        }
        SistemaVO _sistema;
        public SistemaVO Sistema
        {
            get { return _sistema; }
            set { _sistema = value; OnPropertyChanged("Sistema"); }
        }

        string _dispositivo;
        public string Dispositivo
        {
            get { return _dispositivo; }
            set { _dispositivo = value; OnPropertyChanged("Dispositivo");  }
        }
        Xamarin.Essentials.Location _geolocalizacion;
        public Xamarin.Essentials.Location Geolocalizacion
        {
            get { return _geolocalizacion; }
            set { _geolocalizacion = value; OnPropertyChanged("Geolocalizacion"); }
        }

        string _geolocalizacionTexto;
        public string GeolocalizacionTexto
        {
            get { return _geolocalizacionTexto; }
            set { _geolocalizacionTexto = value; OnPropertyChanged("GeolocalizacionTexto"); }
        }

        string _appVersion;
        public string AppVersion
        {
            get { return _appVersion; }
            set { _appVersion = value; OnPropertyChanged("AppVersion"); }
        }

        /// <summary>
        /// On failure the message goes to Mensaje and the same result is returned, leaving
        /// AppVersion, the location and Dispositivo as they were. On success the location lookup is
        /// awaited before the device string is built.
        /// </summary>
        public async Task<SistemaResultVO> SistemaInformacion()
        {
            SistemaResultVO rr = await bl.Sistema();
            if (!rr.Ok)
            {
                Mensaje = rr.Message;
                return rr;
            }
            else
            {
                Sistema = rr.Value;
            }
            AppVersion = VersionTracking.CurrentVersion;
            await Localizacion();
            Dispositivo = DispositivoInformacion();
            return rr;
        }


       /// <summary>
       /// Uses only the last known location, with no fresh fix, and may get null when none is
       /// cached. The text is updated only for a non-null location. Any exception's message goes
       /// into GeolocalizacionTexto, and the previous Geolocalizacion is returned.
       /// </summary>
       public async Task<Location> Localizacion()
        {
            try
            {
                Geolocalizacion = await Geolocation.GetLastKnownLocationAsync();
                
                if (Geolocalizacion != null)
                {
                    GeolocalizacionTexto = $"Latitud: {Geolocalizacion.Latitude}, Longitud: {Geolocalizacion.Longitude}, Altitud: {Geolocalizacion.Altitude}";
                    Console.WriteLine();
            }
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                // Handle not supported on device exception
                GeolocalizacionTexto = fnsEx.Message;
            }
            catch (FeatureNotEnabledException fneEx)
            {
                // Handle not enabled on device exception
                GeolocalizacionTexto = fneEx.Message;
            }
            catch (PermissionException pEx)
            {
                // Handle permission exception
                GeolocalizacionTexto = pEx.Message;
            }
            catch (Exception ex)
            {
                // Unable to get location
                GeolocalizacionTexto = ex.Message;
            }
            return Geolocalizacion;
        }
        /// <summary>
        /// Joins seven DeviceInfo values with ", " in a fixed order: model, manufacturer, name, OS
        /// version string, platform, idiom and device type.
        /// </summary>
        public string DispositivoInformacion()
        {
            string model = DeviceInfo.Model;
            string manufacturer = DeviceInfo.Manufacturer;
            string name = DeviceInfo.Name;
            string versionString = DeviceInfo.VersionString;
            DevicePlatform platform = DeviceInfo.Platform; //Android, iOS,tvOS,UWP,Unknown
            DeviceIdiom idiom = DeviceInfo.Idiom; //Phone,Tablet,Desktop,TV,Watch,Unknown
            DeviceType type = DeviceInfo.DeviceType;//Physical,Virtual
            return model + ", " + manufacturer + ", " + name + ", " + versionString + ", " + platform.ToString() + 
                ", " + idiom.ToString() + ", " + type.ToString();
        }

        
    }
}
