/*
 * Handles the connection to the server: checking an address, signing in and reading agency data.
 * Ping writes a verified address into Settings.Url, which Login and AgenciaInfo use to build their
 * URLs. Login then stores the user's data and token in Settings and App.Core.Persona, and the
 * Bearer-authenticated data classes read that token. Each method returns a result object with Ok
 * and Message, and exceptions are turned into Ok false.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Herramientas;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Essentials;
using Newtonsoft.Json;

namespace Solsarex.FACT.App2.Datos.Remoto
{
    public class SistemaDAL
    {
        /// <summary>
        /// Probes a server address through sistema/echoping and saves it as Settings.Url only if
        /// the server answers with Ok true.
        /// </summary>
        public async Task<ResultVO> Ping(string _url)
        {
            ResultVO r = new ResultVO();
            if (string.IsNullOrWhiteSpace(_url))
            {
                r.Ok = false;
                r.Message = "URL no válido!";
                return r;
            }
            if (!_url.StartsWith("http://") && !_url.StartsWith("https://"))
            {
                _url = "https://" + _url;
            }
            if (!Tools.IsValidUri(_url))
            {
                r.Ok = false;
                r.Message = _url + ", URL no válido!";
                return r;
            }
            try
            {
                // Uses the local _url rather than Settings.Url, so a candidate address can be
                // tested before it is stored.
                Uri uri = new Uri(_url + "/" + Settings.WebServiceMaestro + "/api/sistema/echoping");

                using (HttpClient client = new HttpClient())
                {
                    var response = await client.GetAsync(uri).ConfigureAwait(false);

                    if (response.IsSuccessStatusCode)
                    {
                        r = JsonConvert.DeserializeObject<ResultVO>(await response.Content.ReadAsStringAsync());
                        if (!r.Ok)
                        {
                            return r; // inválido envío...
                        }
                        // The address is stored only after a successful echo, so a failed ping
                        // leaves the previous Settings.Url in place.
                        Settings.Url = _url;
                        r.Message = String.Empty;
                        r.Ok = true;
                    }
                    else
                    {
                        r.Message = response.StatusCode.ToString();
                        r.Ok = false;
                    }
                }
            }
            catch (OperationCanceledException ex)
            {
                r.Message = ex.Message;
                r.Ok = false;
            }
            catch (Exception ex)
            {
                r.Message = ex.Message;
                r.Ok = false;
            }
            return r;
        }

        /// <summary>
        /// Authenticates the user and password at login/autenticar. On success it copies the
        /// returned code, user, password, email and JWT into Settings and sets App.Core.Persona.
        /// </summary>
        public async Task<PersonaResultVO> Login(LoginVO _Login)
        {
            PersonaResultVO r = new PersonaResultVO();
            if (_Login == null)
            {
                r.Ok = false;
                r.Message = "No puede estar vacío";
                return r;
            }
            if (string.IsNullOrWhiteSpace(_Login.Usuario))
            {
                r.Ok = false;
                r.Message = "Usuario es obligatorio";
                return r;
            }
            if (string.IsNullOrWhiteSpace(_Login.Clave))
            {
                r.Ok = false;
                r.Message = "Clave es obligatoria";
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
                Uri uri = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/login/autenticar");

                using (HttpClient client = new HttpClient())
                {
                    // Sent without an authorization header, since the token only exists after this
                    // call succeeds.
                    StringContent content = new StringContent(JsonConvert.SerializeObject(_Login), Encoding.UTF8, "application/json");

                    var response = await client.PostAsync(uri, content).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        r = JsonConvert.DeserializeObject<PersonaResultVO>(await response.Content.ReadAsStringAsync());

                        if (!r.Ok)
                        {
                            return r; // inválido envío...
                        }
                        r.Message = "¡Acceso Concedido!";
                        r.Ok = true;

                        // The Settings.AccesoToken written here is the Bearer token that the other
                        // data classes send.
                        Settings.UsuarioCodigo = r.Value.Codigo;
                        Settings.Usuario = r.Value.Usuario;
                        Settings.Clave = r.Value.Clave;
                        Settings.Email = r.Value.Email;
                        Settings.AccesoToken = r.Value.Jwt;

                        // A device id is generated only once: if none is stored, it is "UBFWAID"
                        // followed by twelve digits of local time in yyMMddHHmmss form.
                        if (string.IsNullOrEmpty(Settings.DeviceId))
                        {
                            Settings.DeviceId = "UBFWAID" + DateTime.Now.ToString("yyMMddHHmmss");
                        }

                        App.Core.Persona = r.Value;
                    }
                    else
                    {
                        // Every non-success status gets the same fixed message, and the status
                        // code itself is discarded.
                        r = new PersonaResultVO();
                        r.Ok = false;
                        r.Message = "¡Acceso No Concedido!\n Verifique los datos ingresados en PING y LOGIN";
                    }
                };
            }
            catch (Exception ex)
            {
                r.Message = ex.Message;
                r.Ok = false;
            }
            return r;
        }

        /// <summary>
        /// Reads agency data from the agencia endpoint without authorization. As in Sistema, a
        /// non-success status returns the freshly built result unchanged.
        /// </summary>
        public async Task<AgenciaResultVO> AgenciaInfo()
        {
            AgenciaResultVO r = new AgenciaResultVO();
            try
            {
                Uri uri = new Uri(Settings.Url + "/" + Settings.WebServiceMaestro + "/api/agencia");

                using (HttpClient client = new HttpClient())
                {
                    var response = await client.GetAsync(uri).ConfigureAwait(false);

                    if (response.IsSuccessStatusCode)
                    {
                        r = JsonConvert.DeserializeObject<AgenciaResultVO>(await response.Content.ReadAsStringAsync());
                        if (!r.Ok)
                        {
                            return r; // inválido envío...
                        }

                        r.Message = "";
                        r.Ok = true;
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
