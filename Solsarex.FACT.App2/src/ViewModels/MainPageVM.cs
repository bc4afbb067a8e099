/*
 * Holds the data bound to the login main page: a user-info view model, the credentials, the
 * agency, a server-response text and a logo file name. Unlike the other view models it extends the
 * notification class directly. The constructor creates the three objects through their setters
 * before it writes the user-info defaults.
 */
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Herramientas;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;

namespace Solsarex.FACT.App2.ViewModels
{
    class MainPageVM : NotificationObject
    {
        public MainPageVM()
        {


            InfoUsuario = new UsuarioVM();
            Login = new LoginVO();
            Agencia = new AgenciaVO();



            // These writes go through the field filled by the InfoUsuario setter above, so they
            // must stay after it; remembering the user is on by default.
            _infoUsuario.RecordarUsuario = true;
            _infoUsuario.RecordarUsuarioTxt = "Recordar Usuario y Contraseña";
            _infoUsuario.OlvidoUsuarioClave = "¿Olvidó su Usuario o Contraseña? Presione aquí";
            // These are written through the fields, so the "..." server text and the logo file
            // name are set without change notifications.
            _respuestaServidor = "...";
            _telmedorLogo = "TELMEDOR_Logo.jpg";
        }

        private UsuarioVM _infoUsuario;
        public UsuarioVM InfoUsuario
        {
            get { return _infoUsuario; }
            set
            {
                _infoUsuario = value;
                OnPropertyChanged("InfoUsuario");
            }
        }

        private string _respuestaServidor;
        public string RespuestaServidor
        {
            get { return _respuestaServidor; }
            set
            {
                _respuestaServidor = value;
                OnPropertyChanged("RespuestaServidor");
            }
        }

        private string _telmedorLogo;
        public string TelmedorLogo
        {
            get { return _telmedorLogo; }
            set {
                _telmedorLogo = value;
                OnPropertyChanged("TelmedorLogo");
            }
        }

        private AgenciaVO _agencia;

        public AgenciaVO Agencia
        {
            get { return _agencia; }
            set
            {
                _agencia = value;
                OnPropertyChanged("Agencia");
            }
        }

        LoginVO _login;

        public LoginVO Login
        {
            get { return _login; }
            set
            {
                _login = value;
                OnPropertyChanged("Login");
            }
        }
    }
}
