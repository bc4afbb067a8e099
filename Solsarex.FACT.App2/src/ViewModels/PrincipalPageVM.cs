/*
 * Backs the main hub page. It holds the counter texts for the urban and distribution sections,
 * which start as "URBANOS (0)" and "DISTRIBUCION (0)" and are replaced whole by callers, and a
 * flag showing whether a server was reachable.
 */
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;

namespace Solsarex.FACT.App2.ViewModels
{
    class PrincipalPageVM : BaseVM
    {


        public PrincipalPageVM()
        {
            Titulo = "Belnodor";

            UrbanosCantidadTexto = "URBANOS (0)";
            DistribucionCantidadTexto = "DISTRIBUCION (0)";
            // SiNo copies App.Core.HayServidor once, at construction; later changes to that flag
            // reach SiNo only if a caller sets it again.
            SiNo = App.Core.HayServidor;
        }



        string _UrbanosCantidad;

        public string UrbanosCantidadTexto
        {
            get { return _UrbanosCantidad; }
            set
            {
                _UrbanosCantidad = value;
                OnPropertyChanged("UrbanosCantidadTexto");
            }
        }

        string _DistribucionCantidadTexto;

        public string DistribucionCantidadTexto
        {
            get { return _DistribucionCantidadTexto; }
            set
            {
                _DistribucionCantidadTexto = value;
                OnPropertyChanged("DistribucionCantidadTexto");
            }
        }

        private bool _sino;

        public bool SiNo
        {
            get { return _sino; }
            set
            {
                _sino = value;
                OnPropertyChanged("SiNo");
            }
        }

       
    }
}
