/*
 * Collects the signed-in person, this device's identity and its GPS position into an access record
 * and posts it to the web API. Static helpers copy the current position into other value objects.
 * Localizacion is the one place that calls the geolocation service; AccesoDispositivo, Gps and
 * GpsDistriInfo all go through it and store a missing altitude as 0. DeviceGrabar() chains
 * building the record and posting it, and AccesoDiferenteDevice queries the server with the
 * current user code and user name.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Newtonsoft.Json;
using Solsarex.Comun2.VO;
using Solsarex.FACT.WebApi2.VO;
using Solsarex.FACT.App2.Datos.Local;


namespace Solsarex.FACT.App2.Datos.Remoto
{
    public class DeviceDAL
    {
        /// <summary>
        /// The record is filled from App.Core.Persona, Settings.DeviceId and Xamarin.Essentials
        /// DeviceInfo, so App.Core.Persona must be set before this runs. Platform, idiom and device
        /// type are stored in their string form.
        /// </summary>
        public async Task<WebApiAccesoVO> AccesoDispositivo()
        {
            WebApiAccesoVO _val = new WebApiAccesoVO();
            _val.Codigo = App.Core.Persona.Codigo;
            _val.Nombre = App.Core.Persona.Nombre;
            _val.Usuario = App.Core.Persona.Usuario;
            // DateTime.Now is the device's local time, not UTC.
            _val.AccesoFecha = DateTime.Now;
            _val.DeviceId = Settings.DeviceId;
            _val.DeviceModelo = DeviceInfo.Model;
            _val.DeviceFabricante = DeviceInfo.Manufacturer;
            _val.DeviceNombre = DeviceInfo.Name;
            _val.DeviceVersion = DeviceInfo.VersionString;
            _val.DevicePlataforma = DeviceInfo.Platform.ToString();
            _val.DeviceIdioma = DeviceInfo.Idiom.ToString();
            _val.DeviceTipo = DeviceInfo.DeviceType.ToString();

            Location dloc = await Localizacion();
            // Altitude is optional in a Location, so a fix without it is stored as 0. Latitude and
            // longitude are converted from double to decimal.
            _val.Altitud = dloc.Altitude.HasValue ? (decimal)dloc.Altitude.Value : 0;
            _val.Latitud = (decimal)dloc.Latitude;
            _val.Longitud = (decimal)dloc.Longitude;
            return _val;
        }
        /// <summary>
        /// This method returns void, so the caller cannot await it; the three position fields of _u
        /// are written only once the location lookup has finished.
        /// </summary>
        public async static void Gps(UrbanoDireccionVO _u)
        {
            Location dloc = await Localizacion();
            _u.Altitud = dloc.Altitude.HasValue ? (decimal)dloc.Altitude.Value : 0;
            _u.Latitud = (decimal)dloc.Latitude;
            _u.Longitud = (decimal)dloc.Longitude;
        }
        /// <summary>
        /// This applies the same position mapping as AccesoDispositivo and returns it in a new
        /// DistribucionGpsVO.
        /// </summary>
        public async static Task<DistribucionGpsVO> GpsDistriInfo()
        {
            DistribucionGpsVO _vo = new DistribucionGpsVO();
            Location dloc = await Localizacion();
            _vo.Altitud = dloc.Altitude.HasValue ? (decimal)dloc.Altitude.Value : 0;
            _vo.Latitud = (decimal)dloc.Latitude;
            _vo.Longitud = (decimal)dloc.Longitude;
            return _vo;
        }
        /// <summary>
        /// Asks for a position using the request settings held in App.Core.GeoLocationRequest. A
        /// null result and every caught exception (unsupported feature, disabled location, missing
        /// permission, anything else) fall through to a parameterless Location, so callers always
        /// get a non-null object.
        /// </summary>
        public async static Task<Location> Localizacion()
        {
            Location dloc = new Location();
            try
            {
                dloc = await Geolocation.GetLocationAsync(App.Core.GeoLocationRequest);

                if (dloc != null)
                {
                    return dloc;
                }
            }
            catch (FeatureNotSupportedException)
            {
                // Handle not supported on device exception
            }
            catch (FeatureNotEnabledException)
            {
                // Handle not enabled on device exception
            }
            catch (PermissionException)
            {
                // Handle permission exception
            }
            catch (Exception)
            {
                // Unable to get location
            }
            return new Location();
        }

        #region Accesos
        /// <summary>
        /// Builds the access record from the current person, device and position, then posts it
        /// through the overload below.
        /// </summary>
        public async Task<WebApiAccesoResultVO> DeviceGrabar()
        {
            WebApiAccesoVO _val = await AccesoDispositivo();
            return await DeviceGrabar(_val);
        }
        /// <summary>
        /// A null record and an invalid Settings.Url are rejected before any request. On a success
        /// status, a reply with Ok false is returned as is, while Ok true gets the fixed
        /// confirmation message. Any other status gives its name as the message, such as
        /// "BadRequest" for 400.
        /// </summary>
        public async Task<WebApiAccesoResultVO> DeviceGrabar(WebApiAccesoVO _Val)
        {
            WebApiAccesoResultVO r = new WebApiAccesoResultVO();
            if (_Val == null)
            {
                r.Ok = false;
                r.Message = "Device Acceso Null";
                return r;
            }
            if (!Herramientas.Tools.IsValidUri(Settings.Url))
            {
                r.Ok = false;
                r.Message = Settings.Url + ", URL no válida!";
                return r;
            }

            try
            {
                string serviceUrl = Settings.Url + "/" + Settings.WebServiceMaestro + "/api/DeviceAccesos/grabar/";

                Uri u = new Uri(serviceUrl);

                using (HttpClient _client = new HttpClient())
                {
                    _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);

                    var content = new StringContent(JsonConvert.SerializeObject(_Val), Encoding.UTF8, "application/json");
                    var response = await _client.PostAsync(u, content).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        r = JsonConvert.DeserializeObject<WebApiAccesoResultVO>(await response.Content.ReadAsStringAsync());

                        if (!r.Ok)
                        {
                            return r;
                        }

                        r.Message = "¡Device Acceso grabada correctamente!";
                        r.Ok = true;
                    }
                    else
                    {
                        r.Message = response.StatusCode.ToString();
                        r.Ok = false;
                    }
                }
            }
            catch (Exception ex)
            {
                r.Message = ex.Message;
                r.Ok = false;
            }
            return r;
        }
        /// <summary>
        /// Sends a GET with Settings.UsuarioCodigo and Settings.Usuario as path segments. A success
        /// status yields the server's ResultVO, and when that reply has Ok false and no message,
        /// the HTTP reason phrase fills it in. A non-success status leaves r as the newly
        /// constructed ResultVO, with no message set.
        /// </summary>
        public async Task<ResultVO> AccesoDiferenteDevice()
        {
            ResultVO r = new ResultVO();
            try
            {
                string serviceUrl = Settings.Url + "/" + Settings.WebServiceMaestro + "/api/deviceaccesos/accesodiferentedevice/" + Settings.UsuarioCodigo + "/" + Settings.Usuario;

                Uri u = new Uri(serviceUrl);

                using (HttpClient _client = new HttpClient())
                {
                    _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);

                    var response = await _client.GetAsync(u).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        r = JsonConvert.DeserializeObject<ResultVO>(await response.Content.ReadAsStringAsync());

                        if (!r.Ok)
                        {
                            if (string.IsNullOrEmpty(r.Message))
                            {
                                r.Message = response.ReasonPhrase;
                            }
                            return r;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Connection errors, a malformed URL and unreadable JSON all end here with Ok
                // false and the exception text.
                r.Message = ex.Message;
                r.Ok = false;
            }
            return r;
        }
        #endregion
    }
}
