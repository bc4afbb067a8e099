/*
 * Lets the user search, browse and pick one CodNomVO from a list whose data, filtering and
 * selection live in CrmGestionTiposPageVM. The code-behind forwards page appearance,
 * pull-to-refresh and search text to the view model, and stores the list's selected item there. On
 * the select button it raises AlSeleccionar and pops the page, but only when the selection has a
 * non-blank Codigo.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solsarex.FACT.WebApi2.VO;
using Solsarex.FACT.App2.ViewModels;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CrmGestionTiposPage : ContentPage
    {
        // VM.
        CrmGestionTiposPageVM vm;

        // Al seleccionar.
        public event Action<CodNomVO> AlSeleccionar;

        public CrmGestionTiposPage()
        {
            InitializeComponent();

            // One instance serves as both the field and the binding context, so the handlers
            // change the same object the XAML binds to.
            BindingContext = vm = new CrmGestionTiposPageVM();
        }

        /// <summary>
        /// Carga de información.
        /// </summary>
        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            // This runs on every appearance, so the list reloads again when the user navigates
            // back to this page.
            vm.Datos();
        }

        /// <summary>
        /// Al seleccionar.
        /// </summary>
        private void Listado_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // The as cast stores null for a cleared or non-CodNomVO item, and the select button
            // then does nothing.
            vm.Seleccion = e.SelectedItem as CodNomVO;
        }

        /// <summary>
        /// Al tocar.
        /// </summary>
        private void Listado_ItemTapped(object sender, ItemTappedEventArgs e)
        {
        }

        /// <summary>
        /// Refrescar.
        /// </summary>
        private void Listado_Refreshing(object sender, EventArgs e)
        {
            // Pull-to-refresh reuses the same load as appearance.
            vm.Datos();
        }

        /// <summary>
        /// Al escribir filtrar.
        /// </summary>
        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Each text change filters again with the whole new text.
            vm.Filtrar(e.NewTextValue);
        }

        /// <summary>
        /// Al seleccionar.
        /// </summary>
        private async void ButtonSeleccionar_Clicked(object sender, EventArgs e)
        {
            // Si hay algo seleccionado.
            if (vm.Seleccion != null && !string.IsNullOrWhiteSpace(vm.Seleccion.Codigo))
            {
                // Avisar.
                AlSeleccionar?.Invoke(vm.Seleccion);

                // Eliminar esta página.
                await Navigation.PopAsync();
            }
        }
    }
}
