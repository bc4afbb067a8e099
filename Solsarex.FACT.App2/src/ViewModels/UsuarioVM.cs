/*
 * Holds the login form's bindable fields: user name, password, a remember-user choice with its
 * label, and a forgotten-credentials text. Each setter raises OnPropertyChanged so bound controls
 * update. The constructor sets the page title through BaseVM's Titulo and starts every text as
 * empty rather than null.
 */
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.ViewModels
{
    class UsuarioVM : BaseVM
    {
        string _usuarioApp;
        string _clave;
        bool _recordarUsuario;
        string _recordarUsuarioTxt;
        string _olvidoUsuarioClave;

        public UsuarioVM()
        {
            _usuarioApp = string.Empty;
            _clave = string.Empty;
            // Remembering the user is on by default, so the choice appears selected on a fresh
            // form.
            _recordarUsuario = true;
            _recordarUsuarioTxt = string.Empty;
            _olvidoUsuarioClave = string.Empty;
            Titulo = "Usuario";
        }

        public string UsuarioApp
        {
            get { return _usuarioApp; }
            set { _usuarioApp = value; OnPropertyChanged(nameof(UsuarioApp)); }
        }
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; OnPropertyChanged(nameof(Clave)); }
        }
        public bool RecordarUsuario
        {
            get { return _recordarUsuario; }
            set { _recordarUsuario = value; OnPropertyChanged(nameof(RecordarUsuario)); }
        }
        public string RecordarUsuarioTxt
        {
            get { return _recordarUsuarioTxt; }
            set { _recordarUsuarioTxt = value; OnPropertyChanged(nameof(RecordarUsuarioTxt)); }
        }
        public string OlvidoUsuarioClave
        {
            get { return _olvidoUsuarioClave; }
            set { _olvidoUsuarioClave = value; OnPropertyChanged(nameof(OlvidoUsuarioClave)); }
        }
    }
}
