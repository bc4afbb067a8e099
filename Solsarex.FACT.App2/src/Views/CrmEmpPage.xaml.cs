using Solsarex.FACT.App2.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CrmEmpPage : ContentPage
    {

        CrmEmpPageVM vm;

        public CrmEmpPage()
        {
            InitializeComponent();

            vm = new CrmEmpPageVM();
            // Replaces the view model the XAML created, so every binding and both handlers share
            // this single instance; loading then saving always act on the same data.
            BindingContext = vm;

        }

        // Cuando aparece la página
        private void ContentPage_Appearing(Object sender, EventArgs e)
        {

            vm.Datos(); // Ponemos aquí este comando (en vez de en Initialized) porque si nos situamos en otra página y seleccionamos este menú, no se ejecutaba el Initialize y
            // por tanto no se cargaban los datos. Ahora de esta manera se cargan todas las veces que seleccionamos este menu y funciona todo correctly.

        }

        // Botón grabar
        private async void GrabarButton_Clicked(System.Object sender, EventArgs e)
        {
            var r = await vm.Grabar();

            if (r.Ok)
            {
                // Only a successful save leaves the screen; otherwise it stays open with the bound
                // message shown.
                await Navigation.PopAsync();
            }

        }

    }
}
