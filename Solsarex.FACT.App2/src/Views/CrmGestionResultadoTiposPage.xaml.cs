/*
 * Shows a list of code-and-name items from the view model, lets the user filter it and pick one,
 * and returns the choice to the caller through an event. Data loads when the page appears and on
 * pull-to-refresh. A selection is only held in the view model until the button confirms it and
 * pops the page.
 */
using System;
using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CrmGestionResultadoTiposPage : ContentPage
    {
        CrmGestionResultadoTiposPageVM vm;
        public event Action<CodNomVO> AlSeleccionar;
        public CrmGestionResultadoTiposPage()
        {
            InitializeComponent();
            this.BindingContext = vm = new CrmGestionResultadoTiposPageVM();
        }

        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            vm.Datos();
        }

        private void Listado_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // The `as` cast leaves Seleccion null when the selection is cleared, which keeps the
            // button from doing anything.
            vm.Seleccion = e.SelectedItem as CodNomVO;
        }

        private void Listado_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item is null)
                return;
        }

        private void Listado_Refreshing(object sender, EventArgs e)
        {
            vm.Datos();
        }

        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            vm.Filtrar(e.NewTextValue);
        }
        private async void ButtonSeleccionar_Clicked(object sender, EventArgs e)
        {
            // A selection with a blank Codigo is ignored, and the page stays open.
            if (vm.Seleccion != null && !string.IsNullOrWhiteSpace(vm.Seleccion.Codigo))
            {
                // This is raised before PopAsync, so handlers run while this page is still on the
                // navigation stack.
                AlSeleccionar?.Invoke(vm.Seleccion);
                await Navigation.PopAsync();
            }

        }
    }
}
