/*
 * Lets the user take or pick a photo for an urban address, preview it, and upload it. The view
 * model holds the address and the chosen file. The take and use handlers put the returned image in
 * the preview. The save handler sends the file's stream, with the address, through the passed-in
 * business object, then disposes the file and closes the page when the upload succeeds.
 */
using System;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UrbanoDireccionFotoPage : ContentPage
    {
        UrbanoDireccionFotoVM vm;
        UrbanosBLL bl;

        public UrbanoDireccionFotoPage(UrbanoDireccionVO _Dir, UrbanosBLL _bl)
        {
            InitializeComponent();
            vm = new UrbanoDireccionFotoVM();
            vm.Dir = _Dir;
            BindingContext = vm;
            // The address page's own BLL, so the upload reaches its AlUrbanoSubirImagen.
            bl = _bl;
        }
        
        private async void TomarFotoButton_Clicked(object sender, EventArgs e)
        {
            var x = await vm.FotoTomar();
            // On failure the alert shows the message and the preview keeps its previous image.
            if (!x.Ok)
            {
                await DisplayAlert("Error", x.Message, "OK");
                return;
            }

           FotografiaDireccion.Source =  x.Value;
            
        }

        private async void UsarFotoButton_Clicked(object sender, EventArgs e)
        {
            var x = await vm.FotoUsar();
            if (!x.Ok)
            {
                await DisplayAlert("Error", x.Message, "OK");
                return;
            }

           FotografiaDireccion.Source =  x.Value;
        }

        private async void GrabarFotoButton_Clicked(object sender, EventArgs e)
        {
            // vm.Archivo must already hold a file here, because its stream is what gets uploaded.
            var x = await bl.UrbanoDireccionSubirImagen(vm.Archivo.GetStream(), vm.Dir, false);
            if (!x.Ok)
            {
                // On failure the message is kept on the view model, the file is not disposed, and
                // the page stays open.
                vm.Mensaje = x.Message;
                await DisplayAlert("Error", x.Message, "OK");
                return;
            }
            vm.Mensaje = "¡Foto subida correctamente!";
            // The file is disposed only after a successful upload, just before the page is popped.
            vm.Archivo.Dispose();

            await Navigation.PopAsync();
        }
    }
}
