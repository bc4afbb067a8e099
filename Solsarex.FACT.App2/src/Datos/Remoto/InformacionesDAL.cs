/*
 * Fetches system and management information from the server over HTTP and turns each JSON reply
 * into a result object with an Ok flag and a Message. Every URL is built from Settings.Url, a
 * slash, Settings.WebServiceMaestro and a fixed API path, so both settings must be set before any
 * call. Sistema calls without credentials. The other five methods send Settings.AccesoToken as a
 * Bearer token, parse with a Spanish culture, and differ only in the path they request. No method
 * lets an exception escape: the catch copies its message into the result and sets Ok false.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Globalization;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.Datos.Remoto
{
    /// <summary>
    /// Has no fields, so each call reads the current Settings values and builds its own client.
    /// </summary>
    public class InformacionesDAL
    {
        /// <summary>
        /// Reads system information from sistema/SistemaInfo with no authorization header. A
        /// success status with an Ok reply returns that reply with Message cleared. A reply with Ok
        /// false is returned as the server sent it. Any other status falls through to the last
        /// return with the freshly built result.
        /// </summary>
        public async Task<SistemaResultVO> Sistema()
        {
            SistemaResultVO r = new SistemaResultVO();
            try
            {
                Uri uri = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/sistema/SistemaInfo");

                using (HttpClient client = new HttpClient())
                {
                    var response = await client.GetAsync(uri).ConfigureAwait(false);

                    if (response.IsSuccessStatusCode)
                    {
                        // The server's object replaces r entirely, so nothing set on the earlier
                        // instance survives.
                        r = JsonConvert.DeserializeObject<SistemaResultVO>(await response.Content.ReadAsStringAsync());
                        if (!r.Ok)
                        {
                            return r; // inválido envío...
                        }

                        // Blanked so callers see an empty message whenever the call succeeds.
                        r.Message = "";
                        r.Ok = true;
                        return r;
                    }
                }
            }
            catch (Exception ex)
            {
                // Network, URI and JSON errors all end up here.
                r.Message = ex.Message;
                r.Ok = false;
            }
            return r;
        }

        /// <summary>
        /// Requests route transmission information from gerencia/rutastransmisioninfoenvios. r
        /// starts with an empty Value and Ok true, so a failure before the reply is parsed still
        /// returns an object whose Value is not null.
        /// </summary>
        public async Task<RutaTransInfoResultVO> RutasTransmisionInfoEnvios()
        {
            RutaTransInfoResultVO r = new RutaTransInfoResultVO();
            r.Value = new RutaTransInfoVO();
            r.Ok = true;

            try
            {
                Uri uri = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/gerencia/rutastransmisioninfoenvios/");

                // The Bearer token is read from Settings.AccesoToken at call time, so a token
                // stored by a later Login is used on the next call.
                HttpClient client = new HttpClient();
                AuthenticationHeaderValue miAuth = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                client.DefaultRequestHeaders.Authorization = miAuth;

                // Culture es-ES with user overrides (second argument true) makes Json.NET run its
                // culture-sensitive conversions with Spanish conventions.
                JsonSerializerSettings datosconfig = new JsonSerializerSettings();
                datosconfig.Culture = new CultureInfo("es-ES", true);

                // GetStringAsync throws on a non-success status, so an HTTP error reaches the
                // catch as Ok false and is never inspected here. ConfigureAwait(true) resumes on
                // the captured context.
                string res = await client.GetStringAsync(uri).ConfigureAwait(true);
                r = JsonConvert.DeserializeObject<RutaTransInfoResultVO>(res, datosconfig);

                // When the server reports Ok false, its result, including its Message, is passed
                // back unchanged.
                if (!r.Ok)
                {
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
        /// Same flow as RutasTransmisionInfoEnvios, against the
        /// gerencia/rutastransmisioninforecogidas path.
        /// </summary>
        public async Task<RutaTransInfoResultVO> RutasTransmisionInfoRecogidas()
        {
            RutaTransInfoResultVO r = new RutaTransInfoResultVO();
            r.Value = new RutaTransInfoVO();
            r.Ok = true;

            try
            {
                Uri uri = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/gerencia/rutastransmisioninforecogidas/");

                HttpClient client = new HttpClient();
                AuthenticationHeaderValue miAuth = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                client.DefaultRequestHeaders.Authorization = miAuth;

                JsonSerializerSettings datosconfig = new JsonSerializerSettings();
                datosconfig.Culture = new CultureInfo("es-ES", true);

                string res = await client.GetStringAsync(uri).ConfigureAwait(true);
                r = JsonConvert.DeserializeObject<RutaTransInfoResultVO>(res, datosconfig);

                if (!r.Ok)
                {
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
        /// Same flow as RutasTransmisionInfoEnvios, against gerencia/infourbanos, and it returns
        /// the same result type.
        /// </summary>
        public async Task<RutaTransInfoResultVO> InfoUrbanos()
        {
            RutaTransInfoResultVO r = new RutaTransInfoResultVO();
            r.Value = new RutaTransInfoVO();
            r.Ok = true;

            try
            {
                Uri uri = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/gerencia/infourbanos/");

                HttpClient client = new HttpClient();
                AuthenticationHeaderValue miAuth = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                client.DefaultRequestHeaders.Authorization = miAuth;

                JsonSerializerSettings datosconfig = new JsonSerializerSettings();
                datosconfig.Culture = new CultureInfo("es-ES", true);

                string res = await client.GetStringAsync(uri).ConfigureAwait(true);
                r = JsonConvert.DeserializeObject<RutaTransInfoResultVO>(res, datosconfig);

                if (!r.Ok)
                {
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
        /// Same flow as RutasTransmisionInfoEnvios, against gerencia/urbanossinasignar.
        /// </summary>
        public async Task<RutaTransInfoResultVO> ServiciosUrbanosSinAsignar()
        {
            RutaTransInfoResultVO r = new RutaTransInfoResultVO();
            r.Value = new RutaTransInfoVO();
            r.Ok = true;

            try
            {
                Uri uri = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/gerencia/urbanossinasignar/");

                HttpClient client = new HttpClient();
                AuthenticationHeaderValue miAuth = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                client.DefaultRequestHeaders.Authorization = miAuth;

                JsonSerializerSettings datosconfig = new JsonSerializerSettings();
                datosconfig.Culture = new CultureInfo("es-ES", true);

                string res = await client.GetStringAsync(uri).ConfigureAwait(true);
                r = JsonConvert.DeserializeObject<RutaTransInfoResultVO>(res, datosconfig);

                if (!r.Ok)
                {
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
        /// Same flow as RutasTransmisionInfoEnvios, against gerencia/distribucioninfo. HTTP
        /// failures reach the catch through GetStringAsync.
        /// </summary>
        public async Task<RutaTransInfoResultVO> DistribucionInfo()
        {
            RutaTransInfoResultVO r = new RutaTransInfoResultVO();
            r.Value = new RutaTransInfoVO();
            r.Ok = true;

            try
            {
                Uri uri = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/gerencia/distribucioninfo/");

                HttpClient client = new HttpClient();
                AuthenticationHeaderValue miAuth = new AuthenticationHeaderValue("Bearer", Settings.AccesoToken);
                client.DefaultRequestHeaders.Authorization = miAuth;

                JsonSerializerSettings datosconfig = new JsonSerializerSettings();
                datosconfig.Culture = new CultureInfo("es-ES", true);

                string res = await client.GetStringAsync(uri).ConfigureAwait(true);
                r = JsonConvert.DeserializeObject<RutaTransInfoResultVO>(res, datosconfig);

                if (!r.Ok)
                {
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
    }
}
