/*
 * Lets the user take or choose a photo for a distribution, shows it as a preview, and uploads it
 * through a business-logic object passed in by the caller, then returns to the previous page. The
 * view model holds both the distribution and the chosen file, so saving only works after one of
 * the two capture handlers has set Archivo. Upload errors are shown in an alert and the page stays
 * open.
 */
using System;

using Xamarin.Forms;

using Solsarex.FACT.WebApi2.VO;
using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.App2.Negocio;

namespace Solsarex.FACT.App2.Views
{
    public partial class DistribucionFotoPage : ContentPage
    {
        private DistribucionFotoVM vm;
        private DistribucionesBLL bl;

        /// <summary>
        /// _bl is the detail page's BLL, so the detail hears this page's upload through its
        /// AlDistribucionSubirImagen.
        /// </summary>
        public DistribucionFotoPage(DistribucionVO _Dis, DistribucionesBLL _bl)
        {
            InitializeComponent();
          
            vm = new DistribucionFotoVM();
            vm.Dis = _Dis;
            this.BindingContext = vm;

            bl = _bl;

        }

        async void TomarFotoButton_Clicked(object sender, EventArgs e)
        {
            var resTomar = await vm.FotoTomar();
            if (!resTomar.Ok)
            {
                await DisplayAlert("Error", resTomar.Message, "OK");
                return;
            }
            // Reached only on success; after a failed or cancelled capture the preview keeps its
            // earlier image.
            FotografiaDireccion.Source = resTomar.Value;
        }

        async void UsarFotoButton_Clicked(object sender, EventArgs e)
        {
            var resUSar = await vm.FotoUsar();
            if (!resUSar.Ok)
            {
                await DisplayAlert("Error", resUSar.Message, "OK");
                return;
            }
            FotografiaDireccion.Source = resUSar.Value;
        }

        async void GrabarFotoButton_Clicked(object sender, EventArgs e)
        {
            // Guards against saving before either capture handler has set a file.
            if (vm.Archivo == null)
            {
                await DisplayAlert("Error", "No se ha seleccionado ninguna foto", "OK");
                return;
            }
            
            var resSubir = await bl.DistribucionSubirImagen(vm.Archivo.GetStream(), vm.Dis, false);
            if (!resSubir.Ok)
            {
                // Archivo is left in place, so pressing save again retries with the same photo.
                vm.Mensaje = resSubir.Message;
                await DisplayAlert("Error", resSubir.Message, "OK");
                return;
            }

            vm.Mensaje = "¡Foto subida correctamente!";
            // Disposed only after a successful upload, just before leaving the page.
            vm.Archivo.Dispose();
            await Navigation.PopAsync();

        }

  
    }
}
