/*
 * Handles CRM management entries through the remote web API. It lists the entries of one CRM
 * company, fetches one entry by id, saves an entry, and loads the active type codes and the active
 * result type codes as code/name results. Reads are GET requests whose JSON reply is parsed with
 * the es-ES culture. The save posts the entry as JSON and checks the HTTP status before reading
 * the reply. Every method takes its base URL, service segment and bearer token from Settings, and
 * reports failures as Ok false with a message rather than as exceptions.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Solsarex.Comun2.VO;
using Solsarex.FACT.WebApi2.VO;
using Solsarex.FACT.App2.Datos.Local;
using System.Globalization;

namespace Solsarex.FACT.App2.Datos.Remoto
{
    public class CrmGestionesDAL
    {
        #region Listado
        /// <summary>
        /// _CrmEmpresaId selects the company whose entries are listed; for 15 the path ends in
        /// /api/crmgestiones/listado/15. A reply with Ok false is returned as the server sent it;
        /// otherwise Ok is set to true.
        /// </summary>
        public async Task<CrmGestionesResultVO> CrmGestionesListado(Int64 _CrmEmpresaId)
        {
            CrmGestionesResultVO r = new CrmGestionesResultVO();
            r.Ok = true;
            try
            {
                string serviceUrl = Settings.Url + "/" + Settings.WebServiceMaestro + "/api/crmgestiones/listado/" + _CrmEmpresaId.ToString();

                Uri u = new Uri(serviceUrl);
                var _client = new HttpClient();
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);

                var jSettings = new JsonSerializerSettings
                {
                    Culture = new CultureInfo("es-ES", true)
                };

                // GetStringAsync throws on a non-success status, so HTTP errors reach the catch
                // below instead of being parsed.
                var PageContent = await _client.GetStringAsync(u);
                r = JsonConvert.DeserializeObject<CrmGestionesResultVO>(PageContent, jSettings);

                if (!r.Ok)
                {
                    return r;
                }
                r.Ok = true;

            }
            catch (Exception ex)
            {
                // Ok false with the exception text covers connection errors, HTTP errors and JSON
                // that cannot be read into CrmGestionesResultVO.
                r.Ok = false;
                r.Message = ex.Message;
            }

            return r;
        }
        #endregion

        #region Buscar
        /// <summary>
        /// This follows the same flow as the listing, but the id in the path names a single entry:
        /// _Id 3 requests /api/crmgestiones/buscar/3.
        /// </summary>
        public async Task<CrmGestionResultVO> CrmGestionBuscar(Int64 _Id)
        {
            CrmGestionResultVO r = new CrmGestionResultVO();
            r.Ok = true;
            try
            {
                string serviceUrl = Settings.Url + "/" + Settings.WebServiceMaestro + "/api/crmgestiones/buscar/" + _Id.ToString();

                Uri u = new Uri(serviceUrl);
                var _client = new HttpClient();
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);

                var jSettings = new JsonSerializerSettings
                {
                    Culture = new CultureInfo("es-ES", true)
                };

                var PageContent = await _client.GetStringAsync(u);
                r = JsonConvert.DeserializeObject<CrmGestionResultVO>(PageContent, jSettings);

                if (!r.Ok)
                {
                    return r;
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
        #endregion

        #region Grabar 
        /// <summary>
        /// A null entry and an invalid Settings.Url are rejected before any network work. After
        /// that, a posted entry yields the server's result, the name of its HTTP status, or the
        /// exception text.
        /// </summary>
        public async Task<CrmGestionResultVO> CrmGestionGrabar(CrmGestionVO _Val)
        {
            CrmGestionResultVO r = new CrmGestionResultVO();
            if (_Val == null)
            {
                r.Ok = false;
                r.Message = "Crm Emp Null";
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
                string serviceUrl = Settings.Url + "/" + Settings.WebServiceMaestro + "/api/crmgestiones/grabar/";

                Uri u = new Uri(serviceUrl);

                using (HttpClient _client = new HttpClient())
                {
                    _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);

                    // Serialization here uses Json.NET's default settings; only the reads in this
                    // class pass the es-ES settings.
                    var content = new StringContent(JsonConvert.SerializeObject(_Val), Encoding.UTF8, "application/json");
                    var response = await _client.PostAsync(u, content).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        // The reply is parsed without the es-ES settings. When its Ok is false,
                        // the server's message is kept and returned.
                        r = JsonConvert.DeserializeObject<CrmGestionResultVO>(await response.Content.ReadAsStringAsync());

                        if (!r.Ok)
                        {
                            return r;
                        }

                        // Only a confirmed save has its message replaced with this fixed
                        // confirmation.
                        r.Message = "¡Crm Gestión grabada correctamente!";
                        r.Ok = true;
                    }
                    else
                    {
                        // A 401 reply gives the message "Unauthorized", the name of the
                        // HttpStatusCode value.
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
        #endregion

        #region Tipo activos
        /// <summary>
        /// Loads the active management types as code/name pairs from a fixed path with no
        /// parameters; the flow matches the listing above.
        /// </summary>
        public async Task<CodNomsResultVO> CrmGestionTipoActivosListado()
        {
            CodNomsResultVO r = new CodNomsResultVO();
            r.Ok = true;
            try
            {
                string serviceUrl = Settings.Url + "/" + Settings.WebServiceMaestro + "/api/crmgestiontipos/activoslistado/";

                Uri u = new Uri(serviceUrl);
                var _client = new HttpClient();
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);

                var jSettings = new JsonSerializerSettings
                {
                    Culture = new CultureInfo("es-ES", true)
                };

                var PageContent = await _client.GetStringAsync(u);
                r = JsonConvert.DeserializeObject<CodNomsResultVO>(PageContent, jSettings);

                if (!r.Ok)
                {
                    return r;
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
        #endregion

        #region Resultado tipo activos
        /// <summary>
        /// Uses the same request pattern as CrmGestionTipoActivosListado, against the
        /// crmgestionresultadotipos path, to load the active result types.
        /// </summary>
        public async Task<CodNomsResultVO> CrmGestionResultadoTipoActivosListado()
        {
            CodNomsResultVO r = new CodNomsResultVO();
            r.Ok = true;
            try
            {
                string serviceUrl = Settings.Url + "/" + Settings.WebServiceMaestro + "/api/crmgestionresultadotipos/activoslistado/";

                Uri u = new Uri(serviceUrl);
                var _client = new HttpClient();
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);

                var jSettings = new JsonSerializerSettings
                {
                    Culture = new CultureInfo("es-ES", true)
                };

                var PageContent = await _client.GetStringAsync(u);
                r = JsonConvert.DeserializeObject<CodNomsResultVO>(PageContent, jSettings);

                if (!r.Ok)
                {
                    return r;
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
        #endregion
    }
}
