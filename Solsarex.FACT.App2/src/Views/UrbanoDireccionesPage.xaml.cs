/*
 * Shows the addresses of one urban service, lets the user filter them and opens one in a detail
 * page. Cargar fetches the service's addresses from UrbanosBLL into Listado on every appearance
 * and on pull-to-refresh, and the search bar filters that collection in memory.
 * UrbanoDireccionesVM holds the title, busy and refresh flags and the error message for the
 * bindings.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Solsarex.FACT.WebApi2.VO;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.App2.Convertidores;
using Solsarex.FACT.App2.Negocio;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UrbanoDireccionesPage : ContentPage
    {
        private ServicioUrbanoVO Servicio;

        private UrbanoDireccionesVM vm;
        private UrbanosBLL bl;

        /// <summary>
        /// Raised with the service number and client code when an opened detail page reports
        /// through AlIncidencia.
        /// </summary>
        public event Action<long, string> AlDireccionesSalir;

        ObservableCollection<UrbanoDireccionVO> Listado { get; set; }

        public UrbanoDireccionesPage(ServicioUrbanoVO _Servicio)
        {
            InitializeComponent();

            vm = new UrbanoDireccionesVM();

            BindingContext = vm;

            Servicio = _Servicio;
            Listado = new ObservableCollection<UrbanoDireccionVO>();

            bl = new UrbanosBLL();
            bl.Ini();

        }

        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            vm.Titulo = $"Servicio: {Servicio.Numero} / {Servicio.ArticuloCodigo}";
        }

        async void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
        {
            var item = args.SelectedItem as UrbanoDireccionVO;
            if (item == null)
                return;

            var itemPage = new UrbanoDireccionPage(item.Id);
            itemPage.AlIncidencia += (_v) =>
            {

                if (AlDireccionesSalir != null) AlDireccionesSalir(Servicio.Numero, Servicio.ClienteCodigo);

            };

            await Navigation.PushAsync(itemPage);

            // Manually deselect item.
            ItemsListView.SelectedItem = null;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // This runs on every appearance, so the list reloads after returning from a detail
            // page.
            Cargar();

        }

        async void Cargar()
        {

            vm.Ocupado = true;

            // Clearing the collection that is still bound empties the view while loading; if the
            // call fails, it stays empty and only the message is shown.
            Listado.Clear();

            var r = await bl.UrbanoDirListado(Servicio.Numero, false);

            if (r.Ok)
            {

                Listado = CopiarListado(r.Value);
                ItemsListView.ItemsSource = Listado;

            }
            else
            {

                vm.Mensaje = r.Message;

            }

            vm.Ocupado = false;
            // Both flags are reset after success and failure alike, which ends the pull-to-refresh
            // spinner.
            vm.RefrescandoEsta = false;

        }

        /// <summary>
        /// Builds a new collection with the same item references, so adding to or removing from
        /// Listado leaves the returned collection as it was.
        /// </summary>
        private ObservableCollection<UrbanoDireccionVO> CopiarListado(ObservableCollection<UrbanoDireccionVO> _Lst)
        {
            ObservableCollection<UrbanoDireccionVO> r = new ObservableCollection<UrbanoDireccionVO>();

            for (int i = 0; i < _Lst.Count; i++)
            {

                r.Add(_Lst[i]);

            }

            return r;

        }

        void ItemsListView_Refreshing(object sender, EventArgs e)
        {

            Cargar();

        }

        void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            ItemsListView.ItemsSource = FiltrarDatos(e.NewTextValue?.ToLower());
        }

        private ObservableCollection<UrbanoDireccionVO> FiltrarDatos(string _Filtro)
        {

            if (string.IsNullOrWhiteSpace(_Filtro))
            {

                return Listado;

            }

            // A null Direccion counts as empty, and the caller has already lowercased the filter,
            // so "mayor" keeps "Calle Mayor 3".
            return new ObservableCollection<UrbanoDireccionVO>(Listado.Where(x => (x.Direccion ?? string.Empty).ToLower().Contains(_Filtro)));

        }

    }
}
