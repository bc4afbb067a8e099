using System;
using System.Threading.Tasks;
using Solsarex.FACT.App2.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VersionDescargaPage : ContentPage
    {
        VersionDescargaVM vm;

        public VersionDescargaPage()
        {
            InitializeComponent();

            vm = new VersionDescargaVM();
            this.BindingContext = vm;
        }

        //Metodo que abre el navegador en la ruta indicada
        public async Task OpenBrowser(Uri uri)
        {
            // Any exception from opening the browser is swallowed, so a device with no usable
            // browser leaves the page as it is and the user sees no message.
            try
            {
                await Browser.OpenAsync(uri, BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception)
            {
                // An unexpected error occured. No browser may be installed on the device.
            }
        }

        //Evento del click del boton Descargar
        private async void Descargar_Clicked(object sender, EventArgs e)
        {
            //Navegador
            await OpenBrowser(new Uri(vm.Descarga));
        }

        //Boton salir
        private async void Salir_Clicked(object sender, EventArgs e)
        {
            // This page is expected to have been pushed modally; popping it from a normal
            // navigation stack would not remove it.
            await Navigation.PopModalAsync();
        }

        //Evento al aparecer en pantalla
        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            // The view model is refreshed on every appearance, not only at construction, so
            // returning to this page asks the server for the version information again.
            vm.ServidorInformacion();
        }
    }
}
