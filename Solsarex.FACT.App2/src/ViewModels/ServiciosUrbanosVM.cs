/*
 * Holds bindable state for an urban services view: a fixed title, a refreshing flag that starts
 * false and a count. Each setter calls OnPropertyChanged with its property name.
 */
using Solsarex.Comun2.VO;


namespace Solsarex.FACT.App2.ViewModels
{
    class ServiciosUrbanosVM : BaseVM
    {

        public ServiciosUrbanosVM()
        {
            Titulo = "Urbanos";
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

        int _cantidad;
        public int Cantidad
        {
            get { return _cantidad;}
            set { _cantidad = value;OnPropertyChanged("Cantidad"); }
        }
    }
}
