/*
 * Calls the remote web service for urban services, their addresses and incidents, and reports each
 * outcome in a result object with Ok and Message. Every request URL starts with Settings.Url and
 * Settings.WebServiceMaestro and sends Settings.AccesoToken as a Bearer token, so those settings
 * must be filled in before any call. The GET methods deserialize the body straight into the result
 * type. The POST methods first check their arguments and the URL, then send JSON or a multipart
 * file. They replace the result with the server's ResultVO and add a Spanish success message when
 * it reports Ok. Exceptions raised during a request are caught and their message is copied into
 * the result.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Solsarex.FACT.App2.Herramientas;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.IO;
using Solsarex.Comun2.VO;
using System.Net;
using System.Globalization;
using Solsarex.FACT.WebApi2.VO;
using Solsarex.FACT.App2.Datos.Local;

namespace Solsarex.FACT.App2.Datos.Remoto
{
    public class UrbanosDAL : IUrbanosDAL
    {
        /// <summary>
        /// Raised with true only after an upload that the server reports as Ok. The ?. invoke skips
        /// it when no handler is attached.
        /// </summary>
        public event Action<bool> AlSubirImagen;

        /// <summary>
        /// Lists the services for the current Settings.UsuarioCodigo. The preset Ok = true survives
        /// only if the request throws before the deserialized object replaces result.
        /// </summary>
        public async Task<ServiciosUrbanoResultVO> ServiciosUrbanosListado()
        {
            ServiciosUrbanoResultVO result = new ServiciosUrbanoResultVO
            {
                Ok = true
            };

            try
            {
                Uri requestUri = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/serviciosurbanos/listado/" + Settings.UsuarioCodigo);
                
                // Each call builds its own client and sets the Bearer header on it, so a token
                // change in Settings applies to the next call.
                HttpClient client = new HttpClient();
                AuthenticationHeaderValue credentials = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                client.DefaultRequestHeaders.Authorization = credentials;

                // The es-ES culture governs how culture-sensitive values in the JSON are parsed.
                JsonSerializerSettings jsonSettings = new JsonSerializerSettings()
                {
                    Culture = new CultureInfo("es-ES", true)
                };

                // GetStringAsync throws on a non-success status, so an HTTP error ends in the
                // catch block with that exception's message.
                string responseBody = await client.GetStringAsync(requestUri);

                StringContent content = new StringContent(responseBody, Encoding.UTF8, "application/json");
                result = JsonConvert.DeserializeObject<ServiciosUrbanoResultVO>(responseBody, jsonSettings);
                // A server-side failure is passed back unchanged, with the server's own Message.
                if (!result.Ok)
                {
                    return result;
                }
                result.Ok = true;
            }
            catch (Exception ex)
            {
                result.Ok = false;
                result.Message = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Same flow as ServiciosUrbanosListado, with the service number as the last path segment.
        /// </summary>
        public async Task<UrbanoDirsResultVO> UrbanoDirPendientes(long _ServicioNumero)
        {
            UrbanoDirsResultVO result = new UrbanoDirsResultVO
            {
                Ok = true
            };

            try
            {
                Uri requestUri = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/urbanos/dirlistado/" + _ServicioNumero.ToString());

                HttpClient client = new HttpClient();
                AuthenticationHeaderValue credentials = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                client.DefaultRequestHeaders.Authorization = credentials;

                JsonSerializerSettings jsonSettings = new JsonSerializerSettings()
                {
                    Culture = new CultureInfo("es-ES", true)
                };

                string responseBody = await client.GetStringAsync(requestUri);

                StringContent content = new StringContent(responseBody, Encoding.UTF8, "application/json");
                result = JsonConvert.DeserializeObject<UrbanoDirsResultVO>(responseBody, jsonSettings);
                if (!result.Ok)
                {
                    return result;
                }
                result.Ok = true;
            }
            catch (Exception ex)
            {
                result.Ok = false;
                result.Message = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Value is preset to an empty address, so a request that throws still returns a non-null
        /// Value alongside Ok false.
        /// </summary>
        public async Task<UrbanoDireccionResultVO> UrbanoDireccion(long _Id)
        {
            UrbanoDireccionResultVO result = new UrbanoDireccionResultVO
            {
                Value = new UrbanoDireccionVO(),
                Ok = true
            };

            try
            {
                Uri requestUri = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/urbanos/direccion/" + _Id.ToString());

                HttpClient client = new HttpClient();
                AuthenticationHeaderValue credentials = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                client.DefaultRequestHeaders.Authorization = credentials;

                JsonSerializerSettings jsonSettings = new JsonSerializerSettings()
                {
                    Culture = new CultureInfo("es-ES", true)
                };

                string responseBody = await client.GetStringAsync(requestUri);

                StringContent content = new StringContent(responseBody, Encoding.UTF8, "application/json");
                result = JsonConvert.DeserializeObject<UrbanoDireccionResultVO>(responseBody, jsonSettings);
                if (!result.Ok)
                {
                    return result;
                }
                result.Ok = true;
            }
            catch (Exception ex)
            {
                result.Ok = false;
                result.Message = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Marks an address as finished when _Fin is true, and reverts it through the desfinalizar
        /// endpoint when _Fin is false. The Id goes both in the path and as the JSON body.
        /// </summary>
        public async Task<ResultVO> DireccionFinalizar(long _DirId, bool _Fin)
        {
            ResultVO result = new ResultVO();

            // Ids of zero or below are rejected before any network call.
            if (_DirId <= 0)
            {
                result.Ok = false;
                result.Message = "ID de la Dirección es inválido";
                return result;
            }

            // Validating the setting first turns a malformed URL into a message, instead of an
            // exception from the Uri constructor.
            if (!Tools.IsValidUri(Settings.Url))
            {
                result.Ok = false;
                result.Message = Settings.Url + ", URL no válida!";
                return result;
            }

            try
            {
                Uri requestUri = new Uri(Settings.Url + 
                    "/" + Settings.WebServiceMaestro + 
                    "/api/urbanos/finalizar/" + _DirId.ToString());

                if (!_Fin)
                {
                    requestUri = new Uri(Settings.Url + 
                        "/" + Settings.WebServiceMaestro + 
                        "/api/urbanos/desfinalizar/" + _DirId.ToString());
                }

                using (var client = new HttpClient())
                {
                    AuthenticationHeaderValue credentials =
                        new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = credentials;

                    StringContent content =
                        new StringContent(
                            JsonConvert.SerializeObject(_DirId),
                            Encoding.UTF8,
                            "application/json");

                    // ConfigureAwait(false) lets the rest of the method continue without the
                    // caller's synchronization context.
                    HttpResponseMessage httpResponseMessage =
                        await client.PostAsync(requestUri, content).ConfigureAwait(false);

                    if (httpResponseMessage.IsSuccessStatusCode)
                    {
                        string responseBody = await httpResponseMessage.Content.ReadAsStringAsync();
                        result = JsonConvert.DeserializeObject<ResultVO>(responseBody);
                        // When the server reports Ok false, its result, including its Message, is
                        // returned as received.
                        if (!result.Ok)
                        {
                            return result;
                        }
                        result.Message = "¡Dirección Finalizada!";
                        if (!_Fin)
                        {
                            result.Message = "¡Dirección Recuperada!";
                        }
                        result.Ok = true;
                    }
                    else
                    {
                        // The message is the status code's enum name. For example, a 401 response
                        // gives "Unauthorized".
                        result.Message = httpResponseMessage.StatusCode.ToString();
                        result.Ok = false;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Ok = false;
            }

            return result;
        }

        /// <summary>
        /// Same outcome as the Id overload, but it posts the whole address as JSON to a path that
        /// has no Id segment.
        /// </summary>
        public async Task<ResultVO> DireccionFinalizar(UrbanoDireccionVO _Val, bool _Fin)
        {
            ResultVO result = new ResultVO();

            if (_Val == null)
            {
                result.Ok = false;
                result.Message = "La Dirección está vacía";
                return result;
            }


            if (_Val.Id <= 0)
            {
                result.Ok = false;
                result.Message = "ID de la Dirección es inválido";
                return result;
            }

            if (!Tools.IsValidUri(Settings.Url))
            {
                result.Ok = false;
                result.Message = Settings.Url + ", URL no válida!";
                return result;
            }

            try
            {
                Uri requestUri = new Uri(Settings.Url + 
                    "/" + Settings.WebServiceMaestro + 
                    "/api/urbanos/finalizar/");

                if (!_Fin)
                {
                    requestUri = new Uri(Settings.Url + 
                        "/" + Settings.WebServiceMaestro + 
                        "/api/urbanos/desfinalizar/");
                }

                using (var client = new HttpClient())
                {
                    AuthenticationHeaderValue credentials = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = credentials;

                    StringContent content = new StringContent(
                        JsonConvert.SerializeObject(_Val), 
                        Encoding.UTF8, 
                        "application/json");

                    HttpResponseMessage httpResponseMessage = 
                        await client.PostAsync(requestUri, content)
                        .ConfigureAwait(false);

                    if (httpResponseMessage.IsSuccessStatusCode)
                    {
                        string responseBody = await httpResponseMessage.Content.ReadAsStringAsync();
                        result = JsonConvert.DeserializeObject<ResultVO>(responseBody);
                        if (!result.Ok)
                        {
                            return result;
                        }

                        result.Message = "¡Dirección Finalizada!";
                        if (!_Fin)
                        {
                            result.Message = "¡Dirección Recuperada!";
                        }
                        result.Ok = true;
                    }
                    else
                    {
                        result.Message = httpResponseMessage.StatusCode.ToString();
                        result.Ok = false;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Ok = false;
            }

            return result;
        }

        /// <summary>
        /// Uploads a photo, or a signature when _Firma is true, for one address. The stream, the
        /// address, its Id and the URL are checked in that order, and the first failure returns at
        /// once.
        /// </summary>
        public async Task<ResultVO> UrbanoDireccionSubirImagen(Stream _Fotos, UrbanoDireccionVO _Val, bool _Firma = false)
        {
            ResultVO result = new ResultVO();

            if (_Fotos == null)
            {
                result.Ok = false;
                result.Message = "No se ha tomado la Foto";
                return result;
            }

            if (_Val == null)
            {
                result.Ok = false;
                result.Message = "La Dirección está vacía";
                return result;
            }


            if (_Val.Id <= 0)
            {
                result.Ok = false;
                result.Message = "ID de la Dirección es inválido";
                return result;
            }

            if (!Tools.IsValidUri(Settings.Url))
            {
                result.Ok = false;
                result.Message = Settings.Url + ", URL no válida!";
                return result;
            }

            try
            {
                Uri requestUri = new Uri(
                    Settings.Url + "/" + 
                    Settings.WebServiceMaestro + 
                    "/api/urbanos/dirarchivosubir/");

                using (var client = new HttpClient())
                {
                    AuthenticationHeaderValue credentials =
                        new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = credentials;

                    MultipartFormDataContent content = new MultipartFormDataContent();

                    string tipo = "Firma";
                    if (!_Firma)
                    {
                        tipo = "Foto";
                    }
                    // For example, LLamadaNumero 120, Id 45 and _Firma false give
                    // FACT_URB_120_DIR_45-Foto.jpg.
                    string fichero = 
                        $"FACT_URB_{_Val.LLamadaNumero}_DIR_{_Val.Id}-{tipo}.jpg";

                    // The stream goes into the form field named "file", under the file name built
                    // above.
                    content.Add(new StreamContent(_Fotos), 
                        "\"file\"", fichero);

                    HttpResponseMessage httpResponseMessage = 
                        await client.PostAsync(requestUri, content)
                        .ConfigureAwait(false);

                    if (httpResponseMessage.IsSuccessStatusCode)
                    {
                        string responseBody = await httpResponseMessage.Content.ReadAsStringAsync();
                        result = JsonConvert.DeserializeObject<ResultVO>(responseBody);
                        if (!result.Ok)
                        {
                            return result;
                        }
                        result.Message = "¡Firma y/o Foto subida!";

                        // Handlers run before Ok is set. Because of the earlier
                        // ConfigureAwait(false), they may run on a thread pool thread rather than
                        // the caller's thread.
                        AlSubirImagen?.Invoke(true);

                        result.Ok = true;
                    }
                    else
                    {
                        result.Message = httpResponseMessage.StatusCode.ToString();
                        result.Ok = false;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Ok = false;
            }

            return result;
        }

        /// <summary>
        /// Fetches the active incident types. The request takes no parameters beyond the common URL
        /// prefix and token.
        /// </summary>
        public async Task<CodNomsResultVO> UrbanoIncidenciaTiposActivosListado()
        {
            CodNomsResultVO result = new CodNomsResultVO
            {
                Ok = true
            };

            try
            {
                Uri requestUri = new Uri(Settings.Url + 
                    "/" + Settings.WebServiceMaestro + 
                    "/api/urbanos/incidenciatiposactivoslistado/");

                HttpClient client = new HttpClient();
                AuthenticationHeaderValue credentials = 
                    new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                client.DefaultRequestHeaders.Authorization = credentials;

                JsonSerializerSettings jsonSettings = new JsonSerializerSettings()
                {
                    Culture = new CultureInfo("es-ES", true)
                };

                string responseBody = await client.GetStringAsync(requestUri);

                StringContent content = new StringContent(responseBody, Encoding.UTF8, "application/json");
                result = JsonConvert.DeserializeObject<CodNomsResultVO>(responseBody, jsonSettings);
                if (!result.Ok)
                {
                    return result;
                }
                result.Ok = true;
            }
            catch (Exception ex)
            {
                result.Ok = false;
                result.Message = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Posts the address as JSON so that its incident data is updated. Unlike the other address
        /// calls, it does not check the Id.
        /// </summary>
        public async Task<ResultVO> UrbanoIncidenciaActualizar(UrbanoDireccionVO _Val)
        {
            ResultVO result = new ResultVO();

            if (_Val == null)
            {
                result.Ok = false;
                result.Message = "Crm Emp Null";
                return result;
            }

            if (!Tools.IsValidUri(Settings.Url))
            {
                result.Ok = false;
                result.Message = Settings.Url + ", URL no válida!";
                return result;
            }

            try
            {
                Uri requestUri = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/urbanos/incidenciaactualizar/");

                using (var client = new HttpClient())
                {
                    AuthenticationHeaderValue credentials = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = credentials;

                    StringContent content = new StringContent(
                        JsonConvert.SerializeObject(_Val), 
                        Encoding.UTF8, 
                        "application/json");

                    HttpResponseMessage httpResponseMessage = 
                        await client.PostAsync(requestUri, content)
                        .ConfigureAwait(false);

                    if (httpResponseMessage.IsSuccessStatusCode)
                    {
                        string responseBody = await httpResponseMessage.Content.ReadAsStringAsync();
                        result = JsonConvert.DeserializeObject<ResultVO>(responseBody);
                        if (!result.Ok)
                        {
                            return result;
                        }
                        result.Message = "¡Incidencia actualizada correctamente!";
                        result.Ok = true;
                    }
                    else
                    {
                        result.Message = httpResponseMessage.StatusCode.ToString();
                        result.Ok = false;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Ok = false;
            }

            return result;
        }

        /// <summary>
        /// Rejects a service. The service number goes both in the path and as the JSON body, and
        /// numbers of zero or below are refused before any request.
        /// </summary>
        public async Task<ResultVO> ServicioRechazar(long _ServicioNumero)
        {
            ResultVO result = new ResultVO();

            if (_ServicioNumero <= 0)
            {
                result.Ok = false;
                result.Message = "Servicio Numero inválido";
                return result;
            }

            if (!Tools.IsValidUri(Settings.Url))
            {
                result.Ok = false;
                result.Message = Settings.Url + ", URL no válida!";
                return result;
            }

            try
            {
                Uri requestUri = 
                    new Uri(Settings.Url + "/" + 
                    Settings.WebServiceMaestro + 
                    "/api/serviciosurbanos/rechazar/" + _ServicioNumero);

                using (var client = new HttpClient())
                {
                    AuthenticationHeaderValue credentials = 
                        new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = credentials;

                    StringContent content = new StringContent(
                        JsonConvert.SerializeObject(_ServicioNumero), 
                        Encoding.UTF8, 
                        "application/json");

                    HttpResponseMessage httpResponseMessage = 
                        await client.PostAsync(requestUri, content)
                        .ConfigureAwait(false);

                    if (httpResponseMessage.IsSuccessStatusCode)
                    {
                        string responseBody = await httpResponseMessage.Content.ReadAsStringAsync();
                        result = JsonConvert.DeserializeObject<ResultVO>(responseBody);
                        if (!result.Ok)
                        {
                            return result;
                        }
                        result.Message = "¡Servicio Rechazado!";
                        result.Ok = true;
                    }
                    else
                    {
                        result.Message = httpResponseMessage.StatusCode.ToString();
                        result.Ok = false;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Ok = false;
            }

            return result;
        }

        /// <summary>
        /// Unlike the other GET methods, this one checks the status code itself and parses without
        /// the es-ES settings. A non-success status returns the result exactly as constructed, with
        /// no message added.
        /// </summary>
        public async Task<ServiciosUrbanosCantidadResultVO> ServiciosUrbanosCantidad()
        {
            ServiciosUrbanosCantidadResultVO result = new ServiciosUrbanosCantidadResultVO();

            try
            {
                Uri requestUri = new Uri(Settings.Url + 
                    "/" + Settings.WebServiceMaestro + 
                    "/api/serviciosurbanos/cantidad/" + 
                    Settings.UsuarioCodigo);

                using (var client = new HttpClient())
                {
                    AuthenticationHeaderValue credentials = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = credentials;

                    HttpResponseMessage response = await client.GetAsync(requestUri).ConfigureAwait(false);

                    if (response.IsSuccessStatusCode)
                    {
                        string responseBody = await response.Content.ReadAsStringAsync();
                        result = JsonConvert.DeserializeObject<ServiciosUrbanosCantidadResultVO>(responseBody);
                        if (!result.Ok)
                        {
                            // When the server reports Ok false without a message, the HTTP reason
                            // phrase is used in its place.
                            if (string.IsNullOrEmpty(result.Message))
                            {
                                result.Message = response.ReasonPhrase;
                            }
                            return result;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Ok = false;
            }

            return result;
        }
    }
}
