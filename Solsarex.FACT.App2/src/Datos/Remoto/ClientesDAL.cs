/*
 * Fetches client data from the remote web API with authenticated GET requests. ClisListado asks
 * for the list tied to the current user code, and ClienteBuscar asks for one client by id. Both
 * methods build their URL from Settings, send Settings.AccesoToken as a bearer token and
 * deserialize the JSON reply into a result object. Failures are reported through the result's Ok
 * and Message fields rather than thrown.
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
using System.Runtime;

namespace Solsarex.FACT.App2.Datos.Remoto
{
    public class ClientesDAL
    {
        #region Listado
        /// <summary>
        /// When the server's result has Ok false, it is returned as the server sent it. A missing
        /// server, a non-success status (GetStringAsync throws for those) or unreadable JSON all
        /// end in the catch, so the caller sees Ok false with the exception text.
        /// </summary>
        public async Task<ClisResultVO> ClisListado()
        {
            ClisResultVO r = new ClisResultVO();
            r.Ok = true;
            try
            {
                string serviceUrl = Settings.Url + "/" + Settings.WebServiceMaestro + "/api/clientes/minilistado/" + Settings.UsuarioCodigo;

                Uri u = new Uri(serviceUrl);

                // Json.NET uses the es-ES culture for culture-sensitive conversions while reading
                // the reply, instead of the device's own culture.
                var jSettings = new JsonSerializerSettings
                {
                    Culture = new CultureInfo("es-ES", true)
                };

                string PageContent = string.Empty;
                using (HttpClient _client = new HttpClient())
                {
                    _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    // ConfigureAwait(false) lets the rest of the method resume off the caller's
                    // context, so nothing after this await may touch UI objects.
                    PageContent = await _client.GetStringAsync(u).ConfigureAwait(false);
                }
                r = JsonConvert.DeserializeObject<ClisResultVO>(PageContent, jSettings);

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
        public async Task<ClienteResultVO> ClienteBuscar(Int64 _Id)
        {
            ClienteResultVO r = new ClienteResultVO();
            r.Ok = true;
            try
            {
                // For _Id 42 the path ends in /api/clientes/buscar/42.
                string serviceUrl = Settings.Url + "/" + Settings.WebServiceMaestro + "/api/clientes/buscar/" + _Id.ToString();

                Uri u = new Uri(serviceUrl);

                var jSettings = new JsonSerializerSettings
                {
                    Culture = new CultureInfo("es-ES", true)
                };

                string PageContent = string.Empty;
                using (HttpClient _client = new HttpClient())
                {
                    _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                    PageContent = await _client.GetStringAsync(u).ConfigureAwait(false);
                }
                // This object replaces the one created above, so from here on only the reply's Ok
                // and Message count.
                r = JsonConvert.DeserializeObject<ClienteResultVO>(PageContent, jSettings);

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
