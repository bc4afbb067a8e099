/*
 * Shows the list of urban services returned by UrbanosBLL, lets the user filter it with a search
 * bar, open a service's addresses page or reject a service. Cargar runs on every appearance and on
 * pull-to-refresh, replacing Listado and updating the view model's count, busy and refreshing
 * flags plus the pending count on App.Core. Filtering always starts from Listado and binds either
 * Listado itself or a new filtered collection, so Cantidad tracks the visible rows. Opening a row
 * through selection subscribes to the addresses page's exit event to clear Finalizada on matching
 * rows.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Solsarex.FACT.WebApi2.VO;
using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.App2.Negocio;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServiciosUrbanosPage : ContentPage
    {
        ServiciosUrbanosVM vm;
        UrbanosBLL bl;
        /// <summary>
        /// Full unfiltered list; Cargar swaps in a new instance, so the filter and the exit
        /// callback read whichever collection is current when they run.
        /// </summary>
        ObservableCollection<ServicioUrbanoVO> Listado { get; set; }
        ServicioUrbanoVO Seleccion { get; set; }

        public ServiciosUrbanosPage()
        {
            InitializeComponent();
            BindingContext = vm = new ServiciosUrbanosVM();
            Listado = new ObservableCollection<ServicioUrbanoVO>();
            // Ini is called once here, before any list request made by Cargar.
            bl = new UrbanosBLL(); bl.Ini();
        }
        private void ContentPage_Appearing(object sender, EventArgs e)
        {
        }
        private async void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
        {
            Seleccion = args.SelectedItem as ServicioUrbanoVO;
            if (Seleccion == null) return;
            var page = new UrbanoDireccionesPage(Seleccion);
            // Rows are matched on both Numero and ClienteCodigo, against Listado as it is when the
            // event fires, which may be a newer collection if Cargar ran meanwhile.
            page.AlDireccionesSalir +=
                ((long _Numero, string _ClienteCodigo) =>
                {
                    for (int i = 0; i < Listado.Count; i++)
                    {
                        if (Listado[i].Numero == _Numero && Listado[i].ClienteCodigo == _ClienteCodigo)
                        {
                            Listado[i].Finalizada = false;
                        }
                    }
                });
            await Navigation.PushAsync(page);
            // Clearing the selection lets the same row be tapped again; the resulting null
            // selection is ignored by the check above.
            ItemsListView.SelectedItem = null;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Cargar();
        }
        private async void Cargar()
        {
            // Ocupado is set to true while loading and back to false once the result is handled,
            // and RefrescandoEsta is cleared then as well.
            vm.Ocupado = true;
            // Clears the current collection before the await, so a bound unfiltered list shows
            // empty while loading; on failure it stays empty and later filters match nothing.
            Listado.Clear();
            var resp = await bl.ServiciosUrbanosListado(false);
            if (resp.Ok)
            {
                this.Listado = resp.Value;
                // Binding the new instance drops any active filtered view, even if the search bar
                // still holds text.
                this.ItemsListView.ItemsSource = this.Listado;
                App.Core.UrbanosPendientesCantidad = Listado.Count;
                vm.Cantidad = Listado.Count;
            }
            else
            {
                vm.Mensaje = resp.Message;
                vm.Cantidad = 0;
            }
            vm.Ocupado = false;
            vm.RefrescandoEsta = false;
        }
        private void ItemsListView_Refreshing(object sender, EventArgs e)
        {
            Cargar();
        }
        private void SearchBar_TextChanged(System.Object sender, TextChangedEventArgs e)
        {
            // A null new text stays null and is treated as no filter, restoring the full list.
            this.ItemsListView.ItemsSource = this.FiltrarDatos(e.NewTextValue?.ToLower());
        }
        private ObservableCollection<ServicioUrbanoVO> FiltrarDatos(string _Filtro)
        {
            if (string.IsNullOrWhiteSpace(_Filtro))
            {
                this.vm.Cantidad = this.Listado.Count;
                return this.Listado;
            }
            ObservableCollection<ServicioUrbanoVO> ret;
            // Fields are null-coalesced and lowercased so missing names or codes never throw;
            // Numero is matched as its decimal string, so filter "12" matches number 3120.
            ret = new ObservableCollection<ServicioUrbanoVO>(
                this.Listado.Where(x => (x.RazonSocial ?? string.Empty).ToLower().Contains(_Filtro) ||
                                        (x.ClienteCodigo ?? string.Empty).ToLower().Contains(_Filtro) ||
                                        x.Numero.ToString().Contains(_Filtro)));
            this.vm.Cantidad = ret.Count;
            return ret;
        }
        private async void OnEntrarItemClicked(object sender, EventArgs e)
        {
            MenuItem mi = sender as MenuItem;
            if (mi == null || mi.BindingContext == null) return;
            // An exact type match is required, so a subclass of ServicioUrbanoVO is ignored.
            if (mi.BindingContext.GetType() != typeof(ServicioUrbanoVO)) return;
            ServicioUrbanoVO s = (ServicioUrbanoVO)mi.BindingContext;
            await Navigation.PushAsync(new UrbanoDireccionesPage(s));
        }
        private async void OnRechazarItemClicked(object sender, EventArgs e)
        {
            MenuItem mi = sender as MenuItem;
            if (mi == null || mi.BindingContext == null) return;
            if (mi.BindingContext.GetType() != typeof(ServicioUrbanoVO)) return;
            ServicioUrbanoVO srvu = (ServicioUrbanoVO)mi.BindingContext;
            // On UWP the rejection is sent at once, with no confirmation dialog.
            if (Device.RuntimePlatform == Device.UWP)
            {
                await bl.ServicioRechazar(srvu.Numero);
                return;
            }
            if (await DisplayAlert("Rechazar",
                string.Format(" Rechazar Servicio:\r\n {0} {1}", srvu.Numero, srvu.RazonSocial),
                "Rechazar", "Cancelar"))
            {
                Console.WriteLine(string.Format("Rechazar el Servicio {0}", srvu.Numero));
                await bl.ServicioRechazar(srvu.Numero);
            }
        }

        private async void ItemsListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.CurrentSelection == null) return;
            if (e.CurrentSelection.Count == 0) return;
            // This compares list references, not contents; the cast below expects the first
            // selected item to be a ServicioUrbanoVO.
            if (e.PreviousSelection != null && e.PreviousSelection == e.CurrentSelection) return;
            ServicioUrbanoVO smv = (ServicioUrbanoVO)e.CurrentSelection[0];
            var page = new UrbanoDireccionesPage(smv);
            await Navigation.PushAsync(page);

        }
    }
}
