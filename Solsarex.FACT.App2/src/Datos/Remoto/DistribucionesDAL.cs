using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Datos.Remoto;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Herramientas;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.Datos.Remoto
{
    /// <summary>
    /// Every call creates its own HttpClient carrying the bearer token from Settings.AccesoToken,
    /// so a token change takes effect on the very next request. Errors are returned in the result
    /// object instead of thrown, except for the null arguments noted below.
    /// </summary>
    public class DistribucionesDAL : IDistribucionesDAL
    {
        /// <summary>
        /// Raised with true after an image upload the server accepted. It is never raised on
        /// failure.
        /// </summary>
        public event Action<bool> AlSubirImagen;

        /// <summary>
        /// Picks the listing route from the requested type and always filters by the current
        /// Settings.UsuarioCodigo.
        /// </summary>
        public async Task<DistribucionesResultVO> DistribucionesListado(DistribucionListadoTiposEn _Tipo)
        {
            DistribucionesResultVO resultado = new DistribucionesResultVO();
            resultado.Ok = true;
            try
            {


                // Settings.Url is not checked in the listing methods, so a malformed base address
                // makes the Uri constructor throw inside the try and comes back as Ok false with
                // the parser's message.
                Uri url;
                switch (_Tipo)
                {
                    case DistribucionListadoTiposEn.Agrupados:
                        //Distribuciones Agrupados                        
                        url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/listadoactivos/" + Settings.UsuarioCodigo);    
                        break;      
                    case DistribucionListadoTiposEn.Todos:
                        //Distribuciones Completas
                    default:
                        url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/listado/" + Settings.UsuarioCodigo);
                        break;
                    case DistribucionListadoTiposEn.Pendientes: // Pendientes de Recoger o Pendiente Reparto
                        url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/listadomensajeroasignado/" + Settings.UsuarioCodigo);  
                        break;
                    // EnRecogidaEnReparto asks for shipments both in pickup and in delivery;
                    // EnEntrega (the page's EnReparto) below maps to the listadoenreparto route.
                    case DistribucionListadoTiposEn.EnRecogidaEnReparto:
                        url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/listadoenrecogidaenreparto/" + Settings.UsuarioCodigo);
                        break;
                    case DistribucionListadoTiposEn.EnRecogida:
                        url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/listadoenrecogida/" + Settings.UsuarioCodigo);
                        break;
                    case DistribucionListadoTiposEn.EnEntrega:
                        url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/listadoenreparto/" + Settings.UsuarioCodigo);
                        break;
                    case DistribucionListadoTiposEn.Recogida:
                        url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/listadorecogido/" + Settings.UsuarioCodigo);
                        break;
                    case DistribucionListadoTiposEn.Entrega:
                        url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/listadoentregado/" + Settings.UsuarioCodigo);
                        break;
                    case DistribucionListadoTiposEn.Incidentes:
                        //Errores pendientes de solucionar                        
                        url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/listadoincidencias/" + Settings.UsuarioCodigo);
                        break;
                    case DistribucionListadoTiposEn.Solucion:
                        //Errores pendientes de solucionar                        
                        url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/listadosolucion/" + Settings.UsuarioCodigo);
                        break;
                }              
                // Culture-sensitive strings in the reply, such as numbers and dates, are parsed
                // with Spanish rules, where the decimal separator is a comma.
                JsonSerializerSettings settings = new JsonSerializerSettings()
                {
                    Culture = new CultureInfo("es-ES", true)
                };

                string resultadoJson = string.Empty;
                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;
                    resultadoJson = await client.GetStringAsync(url).ConfigureAwait(false);
                }
                // GetStringAsync throws on any non-success status, so an HTTP error lands in the
                // catch below and the caller sees the exception text, not a status code.
                // The server's object replaces the local one, so when the server says Ok is false
                // its own Message reaches the caller unchanged. A body of "null" leaves resultado
                // null, and the next line's NullReferenceException is caught as an ordinary
                // failure.
                resultado = JsonConvert.DeserializeObject<DistribucionesResultVO>(resultadoJson, settings);
                if (!resultado.Ok)
                {
                    return resultado;
                }                           

                resultado.Ok = true;                
            }            
            catch (Exception e)
            {
                resultado.Ok = false;
                resultado.Message = e.Message;
            }
            return resultado;
        }

        /// <summary>
        /// Here the route is keyed by the given Id rather than the user code. Any long is sent,
        /// including zero or negative values.
        /// </summary>
        public async Task<DistribucionesResultVO> DistribucionesAgrupadosListado(long _Id)
        {
            DistribucionesResultVO resultado = new DistribucionesResultVO();
            resultado.Ok = true;
            try
            {
                Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/listadoactivosagrupados/" + _Id.ToString());

                JsonSerializerSettings settings = new JsonSerializerSettings()
                {
                    Culture = new CultureInfo("es-ES", true)
                };

                string resultadoJson = string.Empty;
                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;
                    resultadoJson = await client.GetStringAsync(url).ConfigureAwait(false);
                }
                resultado = JsonConvert.DeserializeObject<DistribucionesResultVO>(resultadoJson, settings);
                if (!resultado.Ok)
                {
                    return resultado;
                }

                resultado.Ok = true;
            }
            catch (Exception e)
            {
                resultado.Ok = false;
                resultado.Message = e.Message;
            }
            return resultado;
        }

        /// <summary>
        /// Fetches one shipment by Id with no local range check, so invalid Ids are left for the
        /// server to reject.
        /// </summary>
        public async Task<DistribucionResultVO> DistribucionBuscar(long _Id)
        {
            DistribucionResultVO resultado = new DistribucionResultVO();
            resultado.Ok = true;
            try
            {
                Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/buscar/" + _Id.ToString());


                HttpClient client = new HttpClient();
                AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                client.DefaultRequestHeaders.Authorization = autorizacion;

                JsonSerializerSettings settings = new JsonSerializerSettings()
                {
                    Culture = new CultureInfo("es-ES", true)
                };

                // This await has no ConfigureAwait(false), unlike the other calls here, so it
                // resumes on the caller's synchronization context.
                string resultadoJson = await client.GetStringAsync(url);
                resultado = JsonConvert.DeserializeObject<DistribucionResultVO>(resultadoJson, settings);
                if (!resultado.Ok)
                {
                    return resultado;
                }

                resultado.Ok = true;
            }
            catch (Exception e)
            {
                resultado.Ok = false;
                resultado.Message = e.Message;
            }
            return resultado;
        }

        public async Task<ResultVO> DistribucionActualizarEstado(EstadoVO _Val)
        {
            ResultVO resultado = new ResultVO();
            // Ids below 1 are rejected before any network call, and the same message is used for a
            // null argument.
            if ((_Val == null) || (_Val.Id < 1))
            {
                resultado.Ok = false;
                resultado.Message = "ID de la Dirección es inválido";
                return resultado;
            }

            // The base address is checked before a Uri is built from it, so a bad setting gives a
            // readable message instead of a UriFormatException.
            bool isValid = Tools.IsValidUri(Settings.Url);
            if (!isValid)
            {
                resultado.Ok = false;
                resultado.Message = Settings.Url + ", URL no válida!";
                return resultado;
            }

            try
            {
                Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/estado/");

                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;
                    StringContent transferencia = new StringContent(JsonConvert.SerializeObject(_Val), Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await client.PostAsync(url, transferencia).ConfigureAwait(false);
                    // On an HTTP error the message is the HttpStatusCode name, for example
                    // "Unauthorized" or "NotFound", not the response body.
                    if (response.IsSuccessStatusCode)
                    {
                        resultado = JsonConvert.DeserializeObject<ResultVO>(await response.Content.ReadAsStringAsync());
                        if (!resultado.Ok)
                        {
                            return resultado;
                        }

                        // A successful server reply has its Message replaced with this fixed
                        // confirmation, so server-side success text never reaches the caller.
                        resultado.Message = "¡Dirección Finalizada!";
                        resultado.Ok = true;
                    }
                    else
                    {
                        resultado.Message = response.StatusCode.ToString();
                        resultado.Ok = false;
                    }
                }
            }
            catch (Exception e)
            {
                resultado.Message = e.Message;
                resultado.Ok = false;
            }
            return resultado;
        }

        /// <summary>
        /// Batch form of DistribucionActualizarEstado. One bad entry rejects the whole list before
        /// anything is sent, so the server never receives a partial batch from this method.
        /// </summary>
        public async Task<ResultVO> DistribucionEstado(List<EstadoVO> _Val)
        {
            ResultVO resultado = new ResultVO();
            // A null list throws here, outside the try, so the exception reaches the caller
            // instead of a ResultVO. An empty list passes validation and is posted as an empty
            // JSON array.
            foreach (var d in _Val)
            {
                if ((d == null) || (d.Id < 1))
                {
                    resultado.Ok = false;
                    resultado.Message = "ID de la Dirección es inválido";
                    return resultado;
                }
            }               

            bool isValid = Tools.IsValidUri(Settings.Url);
            if (!isValid)
            {
                resultado.Ok = false;
                resultado.Message = Settings.Url + ", URL no válida!";
                return resultado;
            }

            try
            {
                Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/estados/");

                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;
                    StringContent transferencia = new StringContent(JsonConvert.SerializeObject(_Val), Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await client.PostAsync(url, transferencia).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        resultado = JsonConvert.DeserializeObject<ResultVO>(await response.Content.ReadAsStringAsync());
                        if (!resultado.Ok)
                        {
                            return resultado;
                        }

                        resultado.Message = "¡Dirección Finalizada!";
                        resultado.Ok = true;
                    }
                    else
                    {
                        resultado.Message = response.StatusCode.ToString();
                        resultado.Ok = false;
                    }
                }
            }
            catch (Exception e)
            {
                resultado.Message = e.Message;
                resultado.Ok = false;
            }
            return resultado;
        }

        /// <summary>
        /// Sends courier information for one shipment. The batch overload below posts to mensainfos
        /// with the same checks applied to each entry.
        /// </summary>
        public async Task<ResultVO> DistribucionMensajeroInfo(DistribucionMensaInfoVO _Val)
        {
            ResultVO resultado = new ResultVO();
            if ((_Val == null) || (_Val.Id < 1))
            {
                resultado.Ok = false;
                resultado.Message = "ID de la Dirección es inválido";
                return resultado;
            }

            bool isValid = Tools.IsValidUri(Settings.Url);
            if (!isValid)
            {
                resultado.Ok = false;
                resultado.Message = Settings.Url + ", URL no válida!";
                return resultado;
            }

            try
            {
                Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/mensainfo/");

                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;
                    StringContent transferencia = new StringContent(JsonConvert.SerializeObject(_Val), Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await client.PostAsync(url, transferencia).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        resultado = JsonConvert.DeserializeObject<ResultVO>(await response.Content.ReadAsStringAsync());
                        if (!resultado.Ok)
                        {
                            return resultado;
                        }

                        resultado.Message = "¡Dirección actualizada!";
                        resultado.Ok = true;
                    }
                    else
                    {
                        resultado.Message = response.StatusCode.ToString();
                        resultado.Ok = false;
                    }
                }
            }
            catch (Exception e)
            {
                resultado.Message = e.Message;
                resultado.Ok = false;
            }
            return resultado;
        }

        public async Task<ResultVO> DistribucionMensajeroInfo(List<DistribucionMensaInfoVO> _Val)
        {
            ResultVO resultado = new ResultVO();
            foreach (var d in _Val)
            {
                if ((d == null) || (d.Id < 1))
                {
                    resultado.Ok = false;
                    resultado.Message = "ID de la Dirección es inválido";
                    return resultado;
                }
            }            

            bool isValid = Tools.IsValidUri(Settings.Url);
            if (!isValid)
            {
                resultado.Ok = false;
                resultado.Message = Settings.Url + ", URL no válida!";
                return resultado;
            }

            try
            {
                Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/mensainfos/");

                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;
                    StringContent transferencia = new StringContent(JsonConvert.SerializeObject(_Val), Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await client.PostAsync(url, transferencia).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        resultado = JsonConvert.DeserializeObject<ResultVO>(await response.Content.ReadAsStringAsync());
                        if (!resultado.Ok)
                        {
                            return resultado;
                        }

                        resultado.Message = "¡Dirección actualizada!";
                        resultado.Ok = true;
                    }
                    else
                    {
                        resultado.Message = response.StatusCode.ToString();
                        resultado.Ok = false;
                    }
                }
            }
            catch (Exception e)
            {
                resultado.Message = e.Message;
                resultado.Ok = false;
            }
            return resultado;
        }

        /// <summary>
        /// The serialized list is posted as the multipart field jsonDistribuciones and the
        /// signature as the file field. Every entry must be non-null with an Id of at least 1, or
        /// nothing is sent.
        /// </summary>
        public async Task<ResultVO> DistribucionFinalizar(List<DistribucionMensaInfoVO> _Val, Stream _Firma)
        {
            ResultVO resultado = new ResultVO();
            foreach (var d in _Val)
            {
                if ((d == null) || (d.Id < 1))
                {
                    resultado.Ok = false;
                    resultado.Message = "ID de la Dirección es inválido";
                    return resultado;
                }
            }              

            bool isValid = Tools.IsValidUri(Settings.Url);
            if (!isValid)
            {
                resultado.Ok = false;
                resultado.Message = Settings.Url + ", URL no válida!";
                return resultado;
            }

            try
            {
                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;
                    StringContent transferencia = new StringContent(JsonConvert.SerializeObject(_Val), Encoding.UTF8, "application/json");

                    Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/finalizar");
                    MultipartFormDataContent multipartContent = new MultipartFormDataContent();

                    string nombreArchivo = string.Empty;
                    // The file name comes only from the first entry, and the first index throws on
                    // an empty list. That ArgumentOutOfRangeException is inside the try, so it
                    // becomes Ok false with its message.
                    switch (_Val[0].Transito)
                    {
                        case DistribucionTipoEn.NormalReparto:
                            // With Albaran "A1" and Id 42 this gives
                            // "FACT_NER_A1_DIS_42-Firma.jpg". The three letters after FACT_ follow
                            // Transito, and NAC is used for every value not listed.
                            nombreArchivo = string.Format("FACT_NER_{0}_DIS_{1}-{2}.jpg", _Val[0].Albaran, _Val[0].Id, "Firma");
                            break;
                        case DistribucionTipoEn.NormalEntrega:
                            nombreArchivo = string.Format("FACT_NEE_{0}_DIS_{1}-{2}.jpg", _Val[0].Albaran, _Val[0].Id, "Firma");
                            break;
                        case DistribucionTipoEn.SobranteReparto:
                            nombreArchivo = string.Format("FACT_NSR_{0}_DIS_{1}-{2}.jpg", _Val[0].Albaran, _Val[0].Id, "Firma");
                            break;
                        case DistribucionTipoEn.SobranteEntrega:
                            nombreArchivo = string.Format("FACT_NSE_{0}_DIS_{1}-{2}.jpg", _Val[0].Albaran, _Val[0].Id, "Firma");
                            break;
                        default:
                            nombreArchivo = string.Format("FACT_NAC_{0}_DIS_{1}-{2}.jpg", _Val[0].Albaran, _Val[0].Id, "Firma");
                            break;
                    }
                   
                    // The part name carries literal quotes because MultipartFormDataContent writes
                    // the name into Content-Disposition as given. The server binds the field by
                    // the quoted name jsonDistribuciones.
                    multipartContent.Add(transferencia, "\"jsonDistribuciones\"");
                    multipartContent.Add(new StreamContent(_Firma), "\"file\"", nombreArchivo);

                    HttpResponseMessage response = await client.PostAsync(url, multipartContent).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        resultado = JsonConvert.DeserializeObject<ResultVO>(await response.Content.ReadAsStringAsync());
                        if (!resultado.Ok)
                        {
                            return resultado;
                        }

                        resultado.Message = "¡Dirección actualizada!";
                        resultado.Ok = true;
                    }
                    else
                    {
                        resultado.Message = response.StatusCode.ToString();
                        resultado.Ok = false;
                    }
                }
            }
            catch (Exception e)
            {
                resultado.Message = e.Message;
                resultado.Ok = false;
            }
            return resultado;
        }

        public async Task<ResultVO> DistribucionFinalizarCompleta(List<DistribucionVO> _Val)
        {
            ResultVO resultado = new ResultVO();
            foreach (var d in _Val)
            {
                if ((d == null) || (d.Id < 1))
                {
                    resultado.Ok = false;
                    resultado.Message = "ID de la Dirección es inválido";
                    return resultado;
                }
            }               

            bool isValid = Tools.IsValidUri(Settings.Url);
            if (!isValid)
            {
                resultado.Ok = false;
                resultado.Message = Settings.Url + ", URL no válida!";
                return resultado;
            }

            try
            {
                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;
                    StringContent transferencia = new StringContent(JsonConvert.SerializeObject(_Val), Encoding.UTF8, "application/json");
                    Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/disfinalizar");

                    HttpResponseMessage response = await client.PostAsync(url, transferencia).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        resultado = JsonConvert.DeserializeObject<ResultVO>(await response.Content.ReadAsStringAsync());
                        if (!resultado.Ok)
                        {
                            return resultado;
                        }

                        resultado.Message = "¡Dirección actualizada!";
                        resultado.Ok = true;
                    }
                    else
                    {
                        resultado.Message = response.StatusCode.ToString();
                        resultado.Ok = false;
                    }
                }
            }
            catch (Exception e)
            {
                resultado.Message = e.Message;
                resultado.Ok = false;
            }
            return resultado;
        }

        public async Task<ResultVO> DistribucionFinalizarCompleta(DistribucionVO _Val)
        {
            ResultVO resultado = new ResultVO();
            if ((_Val == null) || (_Val.Id < 1))
            {
                resultado.Ok = false;
                resultado.Message = "ID de la Dirección es inválido";
                return resultado;
            }

            bool isValid = Tools.IsValidUri(Settings.Url);
            if (!isValid)
            {
                resultado.Ok = false;
                resultado.Message = Settings.Url + ", URL no válida!";
                return resultado;
            }

            try
            {
                using (HttpClient client = new HttpClient())
                {

                    // The disfinalizar route takes an array, so the single item is wrapped in a
                    // one-element list to reuse the same endpoint as the batch overload.
                    List<DistribucionVO> valLista = new List<DistribucionVO>();
                    valLista.Add(_Val);

                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;
                    StringContent transferencia = new StringContent(JsonConvert.SerializeObject(valLista), Encoding.UTF8, "application/json");
                    Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/disfinalizar");

                    HttpResponseMessage response = await client.PostAsync(url, transferencia).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        resultado = JsonConvert.DeserializeObject<ResultVO>(await response.Content.ReadAsStringAsync());
                        if (!resultado.Ok)
                        {
                            return resultado;
                        }

                        resultado.Message = "¡Dirección actualizada!";
                        resultado.Ok = true;
                    }
                    else
                    {
                        resultado.Message = response.StatusCode.ToString();
                        resultado.Ok = false;
                    }
                }
            }
            catch (Exception e)
            {
                resultado.Message = e.Message;
                resultado.Ok = false;
            }
            return resultado;

        }

        public async Task<AsignacionMensajeroListaResultVO> DistribucionAsignarMensajero(CodBarUsuVO leido)
        {
            AsignacionMensajeroListaResultVO resultado = new AsignacionMensajeroListaResultVO();

            // leido itself is not checked, so a null argument throws here, outside the try, and
            // reaches the caller.
            if (string.IsNullOrEmpty(leido.CodigoBarra))
            {
                resultado.Ok = false;
                resultado.Message = "El código de barra es inválido";
                return resultado;
            }

            if (string.IsNullOrEmpty(leido.UsuarioCodigo))
            {
                resultado.Ok = false;
                resultado.Message = "El código de usuario es inválido";
                return resultado;
            }

            try
            {
                Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/asignarmensajero/");
                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;
                    StringContent transferencia = new StringContent(JsonConvert.SerializeObject(leido), Encoding.UTF8, "application/json");
                    HttpResponseMessage response = await client.PostAsync(url, transferencia).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        // On success the server's list result is kept, and only Message and Ok are
                        // overwritten with the fixed confirmation.
                        resultado = JsonConvert.DeserializeObject<AsignacionMensajeroListaResultVO>(await response.Content.ReadAsStringAsync());
                        if (!resultado.Ok)
                        {
                            return resultado;
                        }

                        resultado.Message = "Asignación OK";
                        resultado.Ok = true;
                    }
                    else
                    {
                        resultado.Message = response.StatusCode.ToString();
                        resultado.Ok = false;
                    }
                }
            }
            catch (Exception e)
            {
                resultado.Message = e.Message;
                resultado.Ok = false;
            }
            return resultado;
        }

        public async Task<ResultVO> DistribucionSubirImagen(Stream _Fotos, DistribucionVO _Val, bool _Firma = false)
        {
            ResultVO resultado = new ResultVO();
            if (_Fotos == null)
            {
                resultado.Ok = false;
                resultado.Message = "No se ha tomado la Foto";
                return resultado;
            }

            if (_Val == null)
            {
                resultado.Ok = false;
                resultado.Message = "La Dirección está vacía";
                return resultado;
            }        

            if (_Val.Id <= 0)
            {
                resultado.Ok = false;
                resultado.Message = "ID de la Dirección es inválido";
                return resultado;
            }

            bool isValid = Tools.IsValidUri(Settings.Url);
            if (!isValid)
            {
                resultado.Ok = false;
                resultado.Message = Settings.Url + ", URL no válida!";
                return resultado;
            }

            try
            {
                Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/disarchivosubir/");
                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;

                    MultipartFormDataContent multipartContent = new MultipartFormDataContent();
                    // Marks the image as a signature or a photo. Together with Albaran, Id and
                    // Transito this decides the server-side file name, so two uploads of the same
                    // kind for one shipment get the same name.
                    string nombreArchivo = "Firma";
                    if (!_Firma) { nombreArchivo = "Foto"; }

                    string archivo = string.Empty;                    
                    switch (_Val.Transito)
                    {
                        case DistribucionTipoEn.NormalReparto:
                            archivo = string.Format("FACT_NER_{0}_DIS_{1}-{2}.jpg", _Val.Albaran, _Val.Id, nombreArchivo);
                            break;
                        case DistribucionTipoEn.NormalEntrega:
                            archivo = string.Format("FACT_NEE_{0}_DIS_{1}-{2}.jpg", _Val.Albaran, _Val.Id, nombreArchivo);
                            break;
                        case DistribucionTipoEn.SobranteReparto:
                            archivo = string.Format("FACT_NSR_{0}_DIS_{1}-{2}.jpg", _Val.Albaran, _Val.Id, nombreArchivo);
                            break;
                        case DistribucionTipoEn.SobranteEntrega:
                            archivo = string.Format("FACT_NSE_{0}_DIS_{1}-{2}.jpg", _Val.Albaran, _Val.Id, nombreArchivo);
                            break;
                        default:
                            archivo = string.Format("FACT_NAC_{0}_DIS_{1}-{2}.jpg", _Val.Albaran, _Val.Id, nombreArchivo);
                            break;
                    }

                    // StreamContent reads _Fotos from its current position, so a stream that was
                    // already read must be rewound by the caller or the upload is empty. The
                    // quoted "file" name is the form field the server reads.
                    multipartContent.Add(new StreamContent(_Fotos), "\"file\"", archivo);

                    HttpResponseMessage response = await client.PostAsync(url, multipartContent).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        resultado = JsonConvert.DeserializeObject<ResultVO>(await response.Content.ReadAsStringAsync());
                        if (!resultado.Ok)
                        {
                            return resultado;
                        }

                        resultado.Message = "¡Firma y/o Foto subida!";
                        // The event fires only after the server confirms Ok, and before Ok is set
                        // on the returned object. Because of ConfigureAwait(false), handlers may
                        // run off the UI thread, so UI work inside them needs marshalling.
                        AlSubirImagen?.Invoke(true);
                        resultado.Ok = true;
                    }
                    else
                    {
                        resultado.Message = response.StatusCode.ToString();
                        resultado.Ok = false;
                    }
                }
            }
            catch (Exception e)
            {
                resultado.Message = e.Message;
                resultado.Ok = false;
            }
            return resultado;
        }

        public async Task<ResultVO> DistribucionSubirImagen(Stream _Fotos, List<DistribucionReducidaVO> _Val, bool _Firma = false)
        {
            ResultVO resultado = new ResultVO();
            if (_Fotos == null)
            {
                resultado.Ok = false;
                resultado.Message = "No se ha tomado la Foto";
                return resultado;
            }
            // A null list throws here, outside the try. Every entry must be non-null with a
            // positive Id before anything is uploaded.
            foreach (var d in _Val)
            {
                if (d == null)
                {
                    resultado.Ok = false;
                    resultado.Message = "La Dirección está vacía";
                    return resultado;
                }
                if (d.Id <= 0)
                {
                    resultado.Ok = false;
                    resultado.Message = "ID de la Dirección es inválido";
                    return resultado;
                }
            }
            bool isValid = Tools.IsValidUri(Settings.Url);
            if (!isValid)
            {
                resultado.Ok = false;
                resultado.Message = Settings.Url + ", URL no válida!";
                return resultado;
            }

            try
            {
                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;
                    string tJson = JsonConvert.SerializeObject(_Val);

                    // The list travels as the jsonDistribuciones query parameter, not in the body,
                    // and only the image goes in the multipart content. A long list makes the URL
                    // long in the same proportion.
                    Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/disarchivossubir?jsonDistribuciones=" + tJson);
                    MultipartFormDataContent multipartContent = new MultipartFormDataContent();

                    string nombreArchivo = "Firma";
                    if (!_Firma) { nombreArchivo = "Foto"; }

                    string archivo = string.Empty;
                    // The image is named after the first shipment only, although the query string
                    // carries the whole list. The loop above guarantees that entry is non-null
                    // with a positive Id, provided the list is not empty.
                    switch (_Val[0].Transito)
                    {
                        case DistribucionTipoEn.NormalReparto:
                            archivo = string.Format("FACT_NER_{0}_DIS_{1}-{2}.jpg", _Val[0].Albaran, _Val[0].Id, nombreArchivo);
                            break;
                        case DistribucionTipoEn.NormalEntrega:
                            archivo = string.Format("FACT_NEE_{0}_DIS_{1}-{2}.jpg", _Val[0].Albaran, _Val[0].Id, nombreArchivo);
                            break;
                        case DistribucionTipoEn.SobranteReparto:
                            archivo = string.Format("FACT_NSR_{0}_DIS_{1}-{2}.jpg", _Val[0].Albaran, _Val[0].Id, nombreArchivo);
                            break;
                        case DistribucionTipoEn.SobranteEntrega:
                            archivo = string.Format("FACT_NSE_{0}_DIS_{1}-{2}.jpg", _Val[0].Albaran, _Val[0].Id, nombreArchivo);
                            break;
                        default:
                            archivo = string.Format("FACT_NAC_{0}_DIS_{1}-{2}.jpg", _Val[0].Albaran, _Val[0].Id, nombreArchivo);
                            break;
                    }

                    multipartContent.Add(new StreamContent(_Fotos), "\"file\"", archivo);

                    HttpResponseMessage response = await client.PostAsync(url, multipartContent).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        resultado = JsonConvert.DeserializeObject<ResultVO>(await response.Content.ReadAsStringAsync());
                        if (!resultado.Ok)
                        {
                            return resultado;
                        }

                        resultado.Message = "¡Firma y/o Foto subida!";
                        AlSubirImagen?.Invoke(true);
                        resultado.Ok = true;
                    }
                    else
                    {
                        resultado.Message = response.StatusCode.ToString();
                        resultado.Ok = false;
                    }
                }
            }
            catch (Exception e)
            {
                resultado.Message = e.Message;
                resultado.Ok = false;
            }
            return resultado;

        }

        /// <summary>
        /// Asks for the per-status counts of the current user, including incidents. Unlike most
        /// methods here, Settings.Url is not validated first.
        /// </summary>
        public async Task<DistribucionesCantidadResultVO> DistribucionesCantidadesConIncidencias()
        {
            DistribucionesCantidadResultVO resultado = new DistribucionesCantidadResultVO();
            try
            {
                Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/cantidades/" + Settings.UsuarioCodigo);
                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;

                    HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false);
                    // On a non-success status nothing is assigned, so the caller gets the freshly
                    // constructed result with its default Ok and no Message.
                    if (response.IsSuccessStatusCode)
                    {
                        resultado = JsonConvert.DeserializeObject<DistribucionesCantidadResultVO>(await response.Content.ReadAsStringAsync());
                        if (!resultado.Ok)
                        {
                            // If the server gives no message, the HTTP reason phrase is used so
                            // the caller still has text to show.
                            if (string.IsNullOrEmpty(resultado.Message)) { resultado.Message = response.ReasonPhrase; }
                            return resultado;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                resultado.Message = e.Message;
                resultado.Ok = false;
            }
            return resultado;
        }

        /// <summary>
        /// Same flow as DistribucionesCantidadesConIncidencias, only against the cantidad route.
        /// </summary>
        public async Task<DistribucionesCantidadResultVO> DistribucionesCantidad()
        {
            DistribucionesCantidadResultVO resultado = new DistribucionesCantidadResultVO();
            try
            {
                Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/cantidad/" + Settings.UsuarioCodigo);
                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;

                    HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        resultado = JsonConvert.DeserializeObject<DistribucionesCantidadResultVO>(await response.Content.ReadAsStringAsync());
                        if (!resultado.Ok)
                        {
                            if (string.IsNullOrEmpty(resultado.Message)) { resultado.Message = response.ReasonPhrase; }
                            return resultado;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                resultado.Message = e.Message;
                resultado.Ok = false;
            }
            return resultado;
        }

        /// <summary>
        /// Sends one GPS position. The list overload posts to gpss and rejects the whole batch if
        /// any entry is invalid.
        /// </summary>
        public async Task<ResultVO> DistribucionGps(DistribucionGpsVO _Val)
        {
            ResultVO resultado = new ResultVO();
            if ((_Val == null) || (_Val.Id < 1))
            {
                resultado.Ok = false;
                resultado.Message = "ID de la Dirección es inválido";
                return resultado;
            }

            bool isValid = Tools.IsValidUri(Settings.Url);
            if (!isValid)
            {
                resultado.Ok = false;
                resultado.Message = Settings.Url + ", URL no válida!";
                return resultado;
            }

            try
            {
                Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/gps/");

                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;
                    StringContent transferencia = new StringContent(JsonConvert.SerializeObject(_Val), Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await client.PostAsync(url, transferencia).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        resultado = JsonConvert.DeserializeObject<ResultVO>(await response.Content.ReadAsStringAsync());
                        if (!resultado.Ok)
                        {
                            return resultado;
                        }

                        resultado.Message = "¡Distribución GPS Finalizada!";
                        resultado.Ok = true;
                    }
                    else
                    {
                        resultado.Message = response.StatusCode.ToString();
                        resultado.Ok = false;
                    }
                }
            }
            catch (Exception e)
            {
                resultado.Message = e.Message;
                resultado.Ok = false;
            }
            return resultado;
        }

        public async Task<ResultVO> DistribucionGps(List<DistribucionGpsVO> _Val)
        {
            ResultVO resultado = new ResultVO();
            foreach (var d in _Val)
            {
                if ((d == null) || (d.Id < 1))
                {
                    resultado.Ok = false;
                    resultado.Message = "ID de la Dirección es inválido";
                    return resultado;
                }
            }          

            bool isValid = Tools.IsValidUri(Settings.Url);
            if (!isValid)
            {
                resultado.Ok = false;
                resultado.Message = Settings.Url + ", URL no válida!";
                return resultado;
            }

            try
            {
                Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/gpss/");

                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;
                    StringContent transferencia = new StringContent(JsonConvert.SerializeObject(_Val), Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await client.PostAsync(url, transferencia).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        resultado = JsonConvert.DeserializeObject<ResultVO>(await response.Content.ReadAsStringAsync());
                        if (!resultado.Ok)
                        {
                            return resultado;
                        }

                        resultado.Message = "¡Distribución GPS Finalizada!";
                        resultado.Ok = true;
                    }
                    else
                    {
                        resultado.Message = response.StatusCode.ToString();
                        resultado.Ok = false;
                    }
                }
            }
            catch (Exception e)
            {
                resultado.Message = e.Message;
                resultado.Ok = false;
            }
            return resultado;
        }

        /// <summary>
        /// Records a rejection. Only the Id is checked locally, and everything else in the object
        /// is sent as given.
        /// </summary>
        public async Task<ResultVO> DistribucionRechazar(DistribucionRechazoVO _Val)
        {
            ResultVO resultado = new ResultVO();
            if ((_Val == null) || (_Val.Id < 1))
            {
                resultado.Ok = false;
                resultado.Message = "ID de la Dirección es inválido";
                return resultado;
            }

            bool isValid = Tools.IsValidUri(Settings.Url);
            if (!isValid)
            {
                resultado.Ok = false;
                resultado.Message = Settings.Url + ", URL no válida!";
                return resultado;
            }

            try
            {
                Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/rechazo/");

                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;
                    StringContent transferencia = new StringContent(JsonConvert.SerializeObject(_Val), Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await client.PostAsync(url, transferencia).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        resultado = JsonConvert.DeserializeObject<ResultVO>(await response.Content.ReadAsStringAsync());
                        if (!resultado.Ok)
                        {
                            return resultado;
                        }

                        resultado.Message = "¡Distribución Rechazo Finalizada!";
                        resultado.Ok = true;
                    }
                    else
                    {
                        resultado.Message = response.StatusCode.ToString();
                        resultado.Ok = false;
                    }
                }
            }
            catch (Exception e)
            {
                resultado.Message = e.Message;
                resultado.Ok = false;
            }
            return resultado;
        }

        public async Task<DistribucionesResultVO> DistribucionesPorCodigoBarra(string _CodBarra)
        {
            DistribucionesResultVO resultado = new DistribucionesResultVO();
            resultado.Ok = true;

            CodUsuVO val = new CodUsuVO();
            val.CodigoBarra = _CodBarra;
            val.UsuarioCodigo = Settings.UsuarioCodigo;
            if (val == null)
            {
                resultado.Ok = false;
                resultado.Message = "CodUsuVO null";
                return resultado;
            }

            // A null _CodBarra throws here, outside the try, and reaches the caller.
            var lenCodBarra = val.CodigoBarra.Length;

            // Codes shorter than 16 characters are rejected locally without a request. For
            // example, a 15-character scan fails, and 16 or more goes to the server.
            if (lenCodBarra < 16)
            {
                resultado.Ok = false;
                resultado.Message = "El Codigo de Barra es invalido";
                return resultado;
            }

            var lenUsuario = val.UsuarioCodigo.Length;

            // An empty user code is rejected. A null one throws on the Length read above instead.
            if (lenUsuario < 1)
            {
                resultado.Ok = false;
                resultado.Message = "El usuario es invalido";
                return resultado;
            }

            bool isValid = Tools.IsValidUri(Settings.Url);
            if (!isValid)
            {
                resultado.Ok = false;
                resultado.Message = Settings.Url + ", URL no válida!";
                return resultado;
            }

            try
            {
                Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/listadoporcodigobarra/");
                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;
                    StringContent transferencia = new StringContent(JsonConvert.SerializeObject(val), Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await client.PostAsync(url, transferencia).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        resultado = JsonConvert.DeserializeObject<DistribucionesResultVO>(await response.Content.ReadAsStringAsync());
                        if (!resultado.Ok)
                        {
                            return resultado;
                        }

                        // A successful search has its Message replaced, and the list from the
                        // server is kept as returned.
                        resultado.Message = "¡Distribución proceso correctamente la búsqueda!";
                        resultado.Ok = true;

                    }
                    else
                    {
                        resultado.Message = response.StatusCode.ToString();
                        resultado.Ok = false;
                    }
                }
            }
            catch (Exception e)
            {
                resultado.Message = e.Message;
                resultado.Ok = false;
            }
            return resultado;
        }

        public async Task<DistribucionesResultVO> DistribucionesPorReferencia1(string _Referencia1)
        {
            DistribucionesResultVO resultado = new DistribucionesResultVO();
            resultado.Ok = true;

            CodUsuVO val = new CodUsuVO();
            // The reference is sent in the CodigoBarra field because the listadoporreferencia1
            // route takes the same CodUsuVO shape as the barcode search. Any non-empty reference
            // is accepted, with no minimum length.
            val.CodigoBarra = _Referencia1;
            val.UsuarioCodigo = Settings.UsuarioCodigo;
            if (val == null)
            {
                resultado.Ok = false;
                resultado.Message = "CodUsuVO null";
                return resultado;
            }

            var lenReferencia1 = val.CodigoBarra.Length;

            if (lenReferencia1 < 1)
            {
                resultado.Ok = false;
                resultado.Message = "Referencia1 es invalida";
                return resultado;
            }

            var lenUsuario = val.UsuarioCodigo.Length;

            if (lenUsuario < 1)
            {
                resultado.Ok = false;
                resultado.Message = "El usuario es invalido";
                return resultado;
            }

            bool isValid = Tools.IsValidUri(Settings.Url);
            if (!isValid)
            {
                resultado.Ok = false;
                resultado.Message = Settings.Url + ", URL no válida!";
                return resultado;
            }

            try
            {
                Uri url = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/distribuciones/listadoporreferencia1/");
                using (HttpClient client = new HttpClient())
                {
                    AuthenticationHeaderValue autorizacion = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    client.DefaultRequestHeaders.Authorization = autorizacion;
                    StringContent transferencia = new StringContent(JsonConvert.SerializeObject(val), Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await client.PostAsync(url, transferencia).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        resultado = JsonConvert.DeserializeObject<DistribucionesResultVO>(await response.Content.ReadAsStringAsync());
                        if (!resultado.Ok)
                        {
                            return resultado;
                        }

                        resultado.Message = "¡Distribución proceso correctamente la búsqueda!";
                        resultado.Ok = true;

                    }
                    else
                    {
                        resultado.Message = response.StatusCode.ToString();
                        resultado.Ok = false;
                    }
                }
            }
            catch (Exception e)
            {
                resultado.Message = e.Message;
                resultado.Ok = false;
            }
            return resultado;
        }
    }
}
