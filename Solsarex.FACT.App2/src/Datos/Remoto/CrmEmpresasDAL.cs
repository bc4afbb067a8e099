/*
 * Reads and saves CRM company records through the remote web API. Three GET methods fetch the
 * user's own company list, the full list and a single company by id, and CrmEmpGrabar posts one
 * record as JSON. Each call builds its URL from Settings and sends Settings.AccesoToken as a
 * bearer token. Failures come back as a result with Ok false and a message, so callers check Ok
 * instead of catching exceptions.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Solsarex.FACT.WebApi2.VO;
using Solsarex.FACT.App2.Datos.Local;
using System.Globalization;

namespace Solsarex.FACT.App2.Datos.Remoto
{
    public class CrmEmpresasDAL
    {
        #region MisCrmEmpresasListado
        /// <summary>
        /// The path ends in Settings.UsuarioCodigo, so the list is requested for the current user.
        /// A reply with Ok false is passed back as the server sent it; otherwise Ok is set to true.
        /// </summary>
        public async Task<CrmEmpesResultVO> MisCrmEmpresasListado()
        {
            CrmEmpesResultVO r = new CrmEmpesResultVO();
            r.Ok = true;
            try
            {
                string serviceUrl = Settings.Url + "/" + Settings.WebServiceMaestro + "/api/crm/misempresaslistado/" + Settings.UsuarioCodigo;

                Uri u = new Uri(serviceUrl);

                // These awaits run without ConfigureAwait, so the method resumes on the caller's
                // captured context, unlike the save method below.
                var _client = new HttpClient();
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);

                var jSettings = new JsonSerializerSettings
                {
                    Culture = new CultureInfo("es-ES", true)
                };

                var PageContent = await _client.GetStringAsync(u);
                r = JsonConvert.DeserializeObject<CrmEmpesResultVO>(PageContent, jSettings);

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

        #region CrmEmpresasListado
        public async Task<CrmEmpesResultVO> CrmEmpresasListado()
        {
            CrmEmpesResultVO r = new CrmEmpesResultVO();
            r.Ok = true;
            try
            {
                // Unlike MisCrmEmpresasListado, no user code follows the trailing slash, so the
                // request is not narrowed to one user.
                string serviceUrl = Settings.Url + "/" + Settings.WebServiceMaestro + "/api/crm/empresaslistado/";

                Uri u = new Uri(serviceUrl);

                var _client = new HttpClient();
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);

                var jSettings = new JsonSerializerSettings
                {
                    Culture = new CultureInfo("es-ES", true)
                };

                var PageContent = await _client.GetStringAsync(u);
                r = JsonConvert.DeserializeObject<CrmEmpesResultVO>(PageContent, jSettings);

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

        #region Buscar
        public async Task<CrmEmpresaResultVO> CrmEmpresaBuscar(Int64 _Id)
        {
            CrmEmpresaResultVO r = new CrmEmpresaResultVO();
            r.Ok = true;
            try
            {
                // For _Id 7 the request path ends in /api/crm/buscar/7.
                string serviceUrl = Settings.Url + "/" + Settings.WebServiceMaestro + "/api/crm/buscar/" + _Id.ToString();

                Uri u = new Uri(serviceUrl);

                var _client = new HttpClient();
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);

                var jSettings = new JsonSerializerSettings
                {
                    Culture = new CultureInfo("es-ES", true)
                };

                var PageContent = await _client.GetStringAsync(u);
                r = JsonConvert.DeserializeObject<CrmEmpresaResultVO>(PageContent, jSettings);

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
        /// Checks run in order: a null record, then an invalid Settings.Url. Each returns Ok false
        /// before any request is made, and the URL is built and posted only after both pass.
        /// </summary>
        public async Task<CrmEmpResultVO> CrmEmpGrabar(CrmEmpVO _Val)
        {
            CrmEmpResultVO r = new CrmEmpResultVO();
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
                string serviceUrl = Settings.Url + "/" + Settings.WebServiceMaestro + "/api/crm/grabarcrmemp/";

                Uri u = new Uri(serviceUrl);

                using (HttpClient _client = new HttpClient())
                {
                    _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);

                    // The record is serialized with Json.NET's default settings, not the es-ES
                    // culture used when reading replies, and sent as UTF-8 application/json.
                    var content = new StringContent(JsonConvert.SerializeObject(_Val), Encoding.UTF8, "application/json");
                    var response = await _client.PostAsync(u, content).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        // A success status is not enough on its own. A reply with Ok false is
                        // returned with the server's message, and only Ok true has its message
                        // replaced by the fixed confirmation text below.
                        r = JsonConvert.DeserializeObject<CrmEmpResultVO>(await response.Content.ReadAsStringAsync());

                        if (!r.Ok)
                        {
                            return r;
                        }

                        r.Message = "¡Crm Empresa grabada correctamente!";
                        r.Ok = true;
                    }
                    else
                    {
                        // The name of the status value becomes the message: a 404 reply gives
                        // "NotFound" and a 500 reply gives "InternalServerError".
                        r.Message = response.StatusCode.ToString();
                        r.Ok = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Network failures, a malformed service URL and unreadable JSON all end here.
                r.Message = ex.Message;
                r.Ok = false;
            }
            return r;
        }
        #endregion
    }
}
