/*
 * Holds a fixed title and a refreshing flag for an addresses view. The flag starts false, and its
 * setter calls OnPropertyChanged with its name.
 */
using Solsarex.Comun2.VO;


namespace Solsarex.FACT.App2.ViewModels
{
    class UrbanoDireccionesVM : BaseVM
    {
        public UrbanoDireccionesVM()
        {
            Titulo = "Direcciones";
            _refrescandoEsta = false;
        }

        bool _refrescandoEsta;
        public bool RefrescandoEsta
        {
            get { return _refrescandoEsta; }
            set
            {
                _refrescandoEsta = value;
                OnPropertyChanged("RefrescandoEsta");
            }
        }
    }
}
