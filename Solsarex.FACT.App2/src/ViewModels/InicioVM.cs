/*
 * Drives the start screen through one business-layer object that is created and initialized in the
 * constructor. Iniciar checks the stored server address, pings it, loads the agency and enables
 * login. LoginEjecutar authenticates with the Login object, which SettingsLeer may prefill, and
 * then registers the device. SistemaInformacion fills the server and app version texts, and
 * LimpiarSplitOut removes outgoing work stored in the local database. Iniciar sets
 * App.Core.HayServidor, which the scanner and main page view models read.
 */
using System.Linq;
using System.Threading.Tasks;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Solsarex.FACT.App2.ViewModels
{
    class InicioVM : BaseVM
    {
        BLL bl;

        LoginVO _login;
        private AgenciaVO _agencia;

        public InicioVM()
        {

            Titulo = "Inicio";
            _agencia = new AgenciaVO();
            // Url starts from the stored settings without a notification, because the field is
            // written directly.
            _url = Datos.Local.Settings.Url;
            EntrarActivo = false;
            LoginActivo = false;
            _login = new LoginVO();
            bl = new BLL();
            // Ini runs once here, before any method uses bl.
            bl.Ini();
        }

        #region variables ocultas

        public LoginVO Login
        {
            get { return _login; }
            set
            {
                _login = value;
                OnPropertyChanged("Login");
            }
        }

        public AgenciaVO Agencia
        {
            get { return _agencia; }
            set
            {
                _agencia = value;
                OnPropertyChanged("Agencia");
            }
        }

        private string _url;

        public string Url
        {
            get { return _url; }
            set
            {
                _url = value;
                OnPropertyChanged("Url");
            }


        }

        private bool _LoginActivo;

        public bool LoginActivo
        {
            get { return _LoginActivo; }
            set
            {
                _LoginActivo = value;
                OnPropertyChanged("LoginActivo");
            }
        }

        private bool _entrarActivo;

        public bool EntrarActivo
        {
            get { return _entrarActivo; }
            set
            {
                _entrarActivo = value;
                OnPropertyChanged("EntrarActivo");
            }
        }

        private string _webApiVersion;

       
        public string WebApiVersion
        {
            get { return _webApiVersion; }
            set
            {
                _webApiVersion = value;
                OnPropertyChanged("WebApiVersion");
            }
        }

        private string _appVersion;

        public string AppVersion
        {
            get { return _appVersion; }
            set
            {
                _appVersion = value;
                OnPropertyChanged("AppVersion");
            }
        }

        #endregion

        #region Toques

        public async Task<ResultVO> Iniciar()
        {

            var ro = new ResultVO();
            ro.Ok = true;

            // With no stored address, no network call is made and the caller is told to open
            // configuration.
            if (string.IsNullOrWhiteSpace(Datos.Local.Settings.Url))
            {
                ro.Ok = false;
                ro.Message = "Acceda a Configuración";
                return ro;
            }
            Url = Datos.Local.Settings.Url;

            var ping = await bl.Ping(Datos.Local.Settings.Url);
            if (ping.Ok)
            {
                // HayServidor becomes true as soon as the ping succeeds, and is reset to false if
                // the agency request then fails.
                App.Core.HayServidor = true;
                var resAgencia=await bl. AgenciaInfo();
                if (!resAgencia.Ok)
                {
                    ro.Ok = false;
                    ro.Message = resAgencia.Message;
                    Mensaje = ro.Message;
                    App.Core.HayServidor = false;
                    return ro;
                }

                // No separator is added, so Url "X/" with LogoUrl "logo.png" gives "X/logo.png";
                // the stored address must end with a slash or the logo path must start with one.
                resAgencia.Value.LogoUrl= Url + resAgencia.Value.LogoUrl;
                // The agency goes both to the shared App.Core and to this view's property, which
                // notifies the screen.
                App.Core.Agencia = resAgencia.Value;
                   Agencia = resAgencia.Value;

                Mensaje = "";
                LoginActivo = true;
                App.Core.HayServidor = true;
                return ro;
            }

            // A failed ping still returns Ok and leaves LoginActivo unchanged. The failure shows
            // only through Mensaje and HayServidor being false, so callers must check those.
            Mensaje = ping.Message;
            App.Core.HayServidor = false;

            return ro;
        }

        public async Task<ResultVO> LoginEjecutar()
        {
            var ro = new ResultVO();
            ro.Ok = true;
            // Ocupado is true while the login request runs and false afterwards, whatever the
            // outcome.
            Ocupado = true;

            var resLogin = await bl.Login(Login);

            if (!resLogin.Ok)
            {
                Mensaje = resLogin.Message;
                ro.Ok = false;
                ro.Message = resLogin.Message;
            }
            else
            {
              

                // The device is registered only after a successful login, and its result is not
                // passed back to the caller.
                await bl.DeviceGrabar();


                ro.Ok = true;
            }


            Ocupado = false;
            return ro;
        }

        /// <summary>
        /// Usuario and Clave replace Login's values only when the stored ones are not blank, but
        /// Url is always copied, even when empty.
        /// </summary>
        public void SettingsLeer()
        {
            if (!string.IsNullOrWhiteSpace(Datos.Local.Settings.Usuario))
            {
                Login.Usuario = Datos.Local.Settings.Usuario;
            }
            if (!string.IsNullOrWhiteSpace(Datos.Local.Settings.Clave))
            {
                Login.Clave = Datos.Local.Settings.Clave;
            }

            Url = Datos.Local.Settings.Url;


        }

        public async Task<SistemaResultVO> SistemaInformacion()
        {
           var resSistema = await bl.Sistema();
            // On failure the version texts keep their previous values and the message is shown
            // through Mensaje.
            if (!resSistema.Ok)
            {
                Mensaje = resSistema.Message;
                return resSistema;
            }
            WebApiVersion = resSistema.Value.FACTWebAPIVersion;
            // The app version comes from the installed package through Xamarin.Essentials, not
            // from the server.
            AppVersion = VersionTracking.CurrentVersion;

            return resSistema;
        }

        /// <summary>
        /// Deletes the Split OUT data: the work recorded on the device to be sent to the server
        /// (distribution states, urban address states and control-point reads). Called when the
        /// agency changes, because that work belongs to the previous agency.
        /// </summary>
        public async void LimpiarSplitOut()
        {
            // Because the method is async void, callers cannot await it, so deletion may still be
            // running when they continue. The true flag makes sqlite-net store DateTime values as
            // ticks.
            var db = new SQLite.SQLiteAsyncConnection(App.Core.DbRuta, true);
            var dst = new DistribucionesAppDAL();
            dst.Ini(db);
            // Each deletion step runs only when its listing succeeded; a failed listing skips that
            // kind of record and moves on to the next.
            var estados = await dst.DistribucionListadoEstados();
            if (estados.Ok)
                await dst.DistribucionEstadosEliminar(estados.Value.ToList());

            var urb = new UrbanosAppDAL();
            urb.Ini(db);
            var estadosUrb = await urb.UrbanoListadoEstados();
            // Urban states and control points are removed one at a time, each delete awaited in
            // turn, while distribution states are removed in one call.
            if (estadosUrb.Ok)
                foreach (var estado in estadosUrb.Value)
                    await urb.UrbanoEstadoEliminar(estado);

            var pnt = new PuntoControlAppDAL();
            pnt.Ini(db);
            var puntos = await pnt.PuntosListado();
            if (puntos.Ok)
                foreach (var punto in puntos.Value)
                    await pnt.EliminarPuntoDeControl(punto.Identificador);
        }

        #endregion




    }
}
