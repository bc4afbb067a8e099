/*
 * Sends scanned barcode data for control points to the server and fetches the points already read
 * for a customer. Each call returns a result object with Ok and Message. The POST methods validate
 * their input and check Settings.Url with Tools.IsValidUri before anything else. They then
 * serialize the argument to JSON, send it with the Bearer token from Settings.AccesoToken, and
 * report a non-success status by its status code name. The listing method uses GET with
 * Spanish-culture parsing instead. Both single-read methods post to the same lecturacodigobarra
 * path; they differ in the checks they run and the success message they set.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.WebApi2.VO;
using Solsarex.FACT.App2.Herramientas;
using System.Net.Http.Headers;
using System.Globalization;
using Xamarin.Essentials;

namespace Solsarex.FACT.App2.Datos.Remoto
{
    /// <summary>
    /// Internal and field-free; every method builds its own client from the current Settings.
    /// </summary>
    class PuntoControlDAL
    {
        /// <summary>
        /// Posts one barcode reading. Only a null argument is rejected here; the field contents are
        /// left to the server to judge.
        /// </summary>
        internal async Task<PuntoControlClienteTotalResultVO> LecturaYPuntoControlClienteTotal(CodBarUsuVO _Val)
        {
            PuntoControlClienteTotalResultVO r = new PuntoControlClienteTotalResultVO();
            if (_Val == null)
            {
                r.Ok = false;
                r.Message = "CodBarUsuVO Null";
                return r;
            }

            // Checked before the try so that a bad base address produces a message naming it
            // rather than a parser exception text.
            if (!Tools.IsValidUri(Settings.Url))
            {
                r.Ok = false;
                r.Message = Settings.Url + ", URL no válida!";
                return r;
            }

            try
            {
                Uri uri = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/puntocontrol/lecturacodigobarra/");


                // The using block disposes the client once the response has been read.
                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue miAuth = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = miAuth;

                    // The whole argument object becomes the request body, serialized as UTF-8
                    // JSON.
                    StringContent content = new StringContent(JsonConvert.SerializeObject(_Val), Encoding.UTF8, "application/json");

                    var response = await client.PostAsync(uri, content).ConfigureAwait(false);

                    if (response.IsSuccessStatusCode)
                    {
                        r = JsonConvert.DeserializeObject<PuntoControlClienteTotalResultVO>(await response.Content.ReadAsStringAsync());
                        if (!r.Ok)
                        {
                            return r; // inválido envío...
                        }
                        // On success the server's Message is kept and only Ok is rewritten.
                        r.Ok = true;
                    }
                    else
                    {
                        // Example: a 401 reply yields Message "Unauthorized", the enum name of the
                        // status code.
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
        /// Uses the same endpoint as LecturaYPuntoControlClienteTotal, but first requires a
        /// non-empty CodigoBarra and UsuarioCodigo. On success it replaces the server's message
        /// with a fixed text.
        /// </summary>
        internal async Task<PuntoControlClienteTotalResultVO> LecturaYPuntoControlClienteTotalPorRef(CodBarUsuVO _Val)
        {
            PuntoControlClienteTotalResultVO r = new PuntoControlClienteTotalResultVO();
            if (_Val == null)
            {
                r.Ok = false;
                r.Message = "CodUsuVO null";
                return r;
            }
            // Precondition: CodigoBarra and UsuarioCodigo must not be null, because Length is read
            // before any try block. An empty string is rejected with a message.
            if (_Val.CodigoBarra.Length < 1)
            {
                r.Ok = false;
                r.Message = "Referencia1 es invalida";
                return r;
            }
            if (_Val.UsuarioCodigo.Length < 1)
            {
                r.Ok = false;
                r.Message = "El usuario es invalido";
                return r;
            }

            if (!Tools.IsValidUri(Settings.Url))
            {
                r.Ok = false;
                r.Message = Settings.Url + ", URL no válida!";
                return r;
            }

            try
            {
                Uri uri = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/puntocontrol/lecturacodigobarra/");
                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue miAuth = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = miAuth;

                    StringContent content = new StringContent(JsonConvert.SerializeObject(_Val), Encoding.UTF8, "application/json");

                    var response = await client.PostAsync(uri, content).ConfigureAwait(false);

                    if (response.IsSuccessStatusCode)
                    {
                        r = JsonConvert.DeserializeObject<PuntoControlClienteTotalResultVO>(await response.Content.ReadAsStringAsync());
                        if (!r.Ok)
                        {
                            return r; // inválido envío...
                        }

                        r.Message = "¡LecturaYPuntoControlClienteTotalRef correctamente!";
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
        /// Lists the control points already read for a customer by appending _ClienteCodigo to the
        /// path exactly as given. This method does not check Settings.Url first.
        /// </summary>
        internal async Task<PunContesResultVO> PuntoControlLeidosListado(string _ClienteCodigo)
        {
            PunContesResultVO r = new PunContesResultVO();
            r.Ok = true;

            try
            {
                Uri uri = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/puntocontrol/leidoslistado/" + _ClienteCodigo);

                HttpClient client = new HttpClient();
                AuthenticationHeaderValue miAuth = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                client.DefaultRequestHeaders.Authorization = miAuth;

                JsonSerializerSettings datosconfig = new JsonSerializerSettings();
                datosconfig.Culture = new CultureInfo("es-ES", true);

                // A non-success status makes GetStringAsync throw, and the catch reports it with
                // Ok false. Without ConfigureAwait, the code resumes on the captured context.
                string res = await client.GetStringAsync(uri);
                r = JsonConvert.DeserializeObject<PunContesResultVO>(res, datosconfig);

                if (!r.Ok)
                {
                    // When the server reports Ok false, its result is passed back with the
                    // server's message.
                    return r; // inválido...
                }
                r.Ok = true;
            }
            catch (Exception ex)
            {
                r.Ok = false;
                r.Message = ex.Message;
            }

            return r;
        }

        /// <summary>
        /// Posts several barcodes at once to puntocontrol/lecturasciegas. Apart from the argument
        /// type and path, it follows the single-read POST flow and sets a fixed success message.
        /// </summary>
        internal async Task<PuntosControlesClienteTotalResultVO> LecturasCiegas(CodigosBarUsuVO _Val)
        {
            PuntosControlesClienteTotalResultVO r = new PuntosControlesClienteTotalResultVO();
            if (_Val == null)
            {
                r.Ok = false;
                r.Message = "CodigosBarUsuVO Null";
                return r;
            }

            if (!Tools.IsValidUri(Settings.Url))
            {
                r.Ok = false;
                r.Message = Settings.Url + ", URL no válida!";
                return r;
            }

            try
            {
                Uri uri = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/puntocontrol/lecturasciegas/");


                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue miAuth = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = miAuth;

                    StringContent content = new StringContent(JsonConvert.SerializeObject(_Val), Encoding.UTF8, "application/json");

                    var response = await client.PostAsync(uri, content).ConfigureAwait(false);

                    if (response.IsSuccessStatusCode)
                    {
                        // The reply carries the per-point results for the whole batch in one
                        // object.
                        r = JsonConvert.DeserializeObject<PuntosControlesClienteTotalResultVO>(await response.Content.ReadAsStringAsync());
                        if (!r.Ok)
                        {
                            return r; // inválido envío...
                        }
                        r.Message = "¡LecturasCiegas correctamente!";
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
    }
}
