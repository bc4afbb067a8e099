/*
 * Client list page that makes a ClisVM its binding context, loads clients through the view model
 * behind a loading dialog, filters them on search text, and opens a ClientePage for the chosen
 * client's Id.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solsarex.FACT.App2.ViewModels;
using Acr.UserDialogs;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClientesPage : ContentPage
    {
        ClisVM vm { get; set; }
        public ClientesPage()
        {
            InitializeComponent();
            this.BindingContext = vm = new ClisVM();
        }

        async void ContentPage_Appearing(object sender, EventArgs e)
        {
            // Each appearance waits one second before starting the load.
            await Task.Delay(1000);
            Datos();
        }


        void Listado_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            vm.Seleccion = e.SelectedItem as FactApp2.VO.CliResuVO;
            // A cleared selection, or an item that is not a CliResuVO, gives null here and opens
            // nothing.
            if (vm.Seleccion == null)
                return;
            Navigation.PushAsync(new ClientePage(vm.Seleccion.Id));
        }

        void Listado_ItemTapped(object sender, ItemTappedEventArgs e)
        {
        }

        void Listado_Refreshing(object sender, EventArgs e)
        {
            Datos();
        }

        void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Runs on each text change with the full new text.
            vm.Filtrar(e.NewTextValue);
        }

        /// <summary>
        /// Keeps the loading dialog up until vm.Datos completes; callers do not wait for it.
        /// </summary>
        async void Datos()
        {
            UserDialogs.Instance.ShowLoading("Cargando Clientes");
            await vm.Datos();
            UserDialogs.Instance.HideLoading();
        }

        void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            Datos();
        }
    }
}
