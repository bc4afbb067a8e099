/*
 * A base for the app's view models. It adds a message, a busy flag, a title and an item flag, and
 * each raises a change notification through NotificationObject's OnPropertyChanged when set.
 */
using Solsarex.Comun2.VO;
using Xamarin.Forms;

namespace Solsarex.FACT.App2.ViewModels
{
    public class BaseVM : NotificationObject
    {
        public BaseVM()
        {
            _mensaje = string.Empty;
            // Ocupado starts as true, so a view bound to it sees a busy state until a derived view
            // model sets it to false.
            _ocupado = true;
            _titulo = string.Empty;
        }

        private string _mensaje;
        public string Mensaje
        {
            get
            {
                return _mensaje;
            }
            set
            {
                // Each setter raises the notification even when the new value equals the old one.
                _mensaje = value; OnPropertyChanged("Mensaje");
            }
        }

        private bool _ocupado;
        public bool Ocupado
        {
            get
            {
                return _ocupado;
            }
            set
            {
                _ocupado = value; OnPropertyChanged("Ocupado");
            }
        }

        private string _titulo;
        public string Titulo
        {
            get
            {
                return _titulo;
            }
            set
            {
                _titulo = value; OnPropertyChanged("Titulo");
            }
        }

        /// <summary>
        /// Not set in the constructor, so it starts at the bool default of false.
        /// </summary>
        private bool _tieneItems;
        public bool TieneItems
        {
            get
            {
                return _tieneItems;
            }
            set
            {
                _tieneItems = value; OnPropertyChanged("TieneItems");
            }
        }

    }
}
