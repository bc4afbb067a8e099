/*
 * Code-behind for a page bound to a view model that loads data for one id. The constructor stores
 * the id, the Appearing handler and the refresh button both pass it to Datos, and three buttons
 * push other pages built from the view model's V.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CrmEmpresaPage : ContentPage
    {
        ViewModels.CrmEmpresaPageVM vm;
        long EmpresaId { get; set; }
        public CrmEmpresaPage(long _EmpresaId)
        {
            InitializeComponent();
            vm = new ViewModels.CrmEmpresaPageVM();
            BindingContext = vm;
            // Only has to be set before the page appears, because the Appearing handler is the
            // first to read it.
            EmpresaId= _EmpresaId;
        }

        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            // Runs on every appearance, so returning from a pushed page reloads the data.
            vm.Datos(EmpresaId);
        }

        private async void NuevaGestion_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new CrmGestionPage(vm.V, 0));
        }

        private void Actualizar_Clicked(object sender, EventArgs e)
        {
            vm.Datos(EmpresaId);
        }

        private async void ButtonGestiones_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new CrmGestionesPage(vm.V));
        }

        private async void ButtonNuevaGestion_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new CrmGestionPage(vm.V, 0));
        }
    }
}
