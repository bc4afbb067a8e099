/*
 * Code-behind for a settings page that binds a view model, shows a loading dialog while the view
 * model reports it is busy, and offers filtered suggestions as the user types. Typing shows and
 * filters the list, picking an item copies its text into the Url, and saving clears the app's
 * current agency and person when the Url has changed.
 */
using System;
using Acr.UserDialogs;
using Solsarex.FACT.App2.Controles;
using Solsarex.FACT.App2.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracionPage : ContentPage
    {
        ConfiguracionVM vm;
        public ConfiguracionPage()
        {
            InitializeComponent();
            vm = new ConfiguracionVM();

            BindingContext = vm;
            // Only changes to "Ocupado" toggle the loading dialog; every other property change is
            // ignored.
            vm.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "Ocupado")
                {
                    if (vm.Ocupado == true)
                    {
                        UserDialogs.Instance.ShowLoading("Ping");
                    }
                    else
                    {
                        UserDialogs.Instance.HideLoading();
                    }
                }
            };
        }

        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            // Runs each time the page appears, not just the first time.
            vm.InicializarUnaVez();
        }

        private async void GrabarButton_Clicked(object sender, EventArgs e)
        {

            // The agency and person are cleared only when an agency is set and its Url differs
            // from the edited one; a null Core or Agency leaves both as they were.
            if (App.Core != null)
            {
                if (App.Core.Agencia != null)
                {
                    if (vm.Url != App.Core.Agencia.Url)
                    {
                        App.Core.Agencia = null;
                        App.Core.Persona = null;
                    }
                }
            }

            // Both saves run before the modal page is popped.
            vm.Grabar();
            vm.BaseDatosGrabar();

            await Navigation.PopModalAsync();
        }

        private async void PingButton_Clicked(object sender, EventArgs e)
        {
            await vm.Ping();
        }

        private void ContentPage_Disappearing(object sender, EventArgs e)
        {

        }

        private void Listado_OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // SelectedItem is null when a selection is cleared, so there is nothing to copy then.
            if (e.SelectedItem == null) return;
            vm.Seleccion = e.SelectedItem.ToString();
            vm.Url = e.SelectedItem.ToString();
            vm.EsListaVisible = false;
        }

        private void Entry_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Text changes may fire while InitializeComponent sets up the entry, which happens
            // before vm is assigned.
            if (vm == null) return;
            vm.EsListaVisible = true; 
            vm.Filtrar(e.NewTextValue);
        }

        private void Entry_Unfocused(object sender, FocusEventArgs e)
        {
            // Leaving the entry hides the suggestions.
            vm.EsListaVisible= false;
        }
    }
}
