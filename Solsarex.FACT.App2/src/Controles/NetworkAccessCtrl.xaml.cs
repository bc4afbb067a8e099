/*
 * Rechecks network access whenever the device's connectivity changes or App.Core reports a change
 * to HayServidor. Each check calls Avisar with true unless the device has full internet access and
 * HayServidor is true. The constructor subscribes to both events, so instances stay attached to
 * the static Connectivity event and to App.Core.
 */
using Solsarex.Comun2.VO;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solsarex.FACT.App2.Controles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NetworkAccessCtrl : AbsoluteLayout
    {
        public NetworkAccessCtrl()
        {
            InitializeComponent();
            Conectividad();
            Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
            App.Core.PropertyChanged += Core_PropertyChanged;
            Conectividad();
        }
        void Core_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a HayServidor change triggers a recheck; other App.Core property changes are
            // ignored.
            if (e.PropertyName == "HayServidor")
                Conectividad();
        }

        private void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            Conectividad();
        }

        void Conectividad()
        {
            var _NetworkAccess = Connectivity.NetworkAccess;
            switch (_NetworkAccess)
            {
                // Any access short of full internet passes true to Avisar, whatever the server
                // flag says.
                case NetworkAccess.Unknown:
                case NetworkAccess.None:
                case NetworkAccess.Local:
                case NetworkAccess.ConstrainedInternet:
                    Avisar(true);
                    break;
                case NetworkAccess.Internet:
                    // With internet, the server flag decides the call: HayServidor true gives
                    // Avisar(false), false gives Avisar(true).
                    if (App.Core.HayServidor)
                        Avisar(false);
                    else
                        Avisar(true);
                    break;
                // Values not listed above leave Avisar uncalled.
                default:
                    break;
            }
        }

        void Avisar(bool _v)
        {
        }
    }
}
