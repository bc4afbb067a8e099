/*
 * Shows a list of distributions that can be loaded by state, by a scanned barcode or by a
 * reference, and narrowed by search text. The constructor wires the view model's read events to
 * the barcode and reference loaders and sets the starting state in App.Core.DisTipo. OnAppearing
 * and the picker go through Cargar, which picks one of the per-state loaders from that state.
 * Every loader is async void: it clears Listado, awaits the business layer, replaces Listado with
 * the result and points the list view at it, while keeping the view model's busy, refreshing and
 * count values current. Each state loader writes its state back to App.Core.DisTipo, so later
 * refreshes repeat the last state shown.
 */
using System;
using System.Linq;
using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;
using Solsarex.FACT.App2.Negocio;
using Plugin.SimpleAudioPlayer;
using System.Collections.ObjectModel;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DistribucionesPage : ContentPage
    {
        DistribucionesVM vm;
        DistribucionesBLL bl;

        /// <summary>
        /// Current source collection for the list and for FiltrarDatos. Each load replaces it with
        /// the collection it receives rather than merging into it, and it becomes null when a
        /// listing succeeds without a value.
        /// </summary>
        ObservableCollection<DistribucionVO> Listado { get; set; }
        bool EstaRefrescando = false;
        /// <summary>
        /// True only while OnAppearing runs, so FiltroPicker_SelectedIndexChanged ignores picker
        /// changes raised during that pass instead of starting a second load.
        /// </summary>
        bool cargandoInicial = false;

        /// <summary>
        /// Builds the view model and business object, shows the empty Listado at once and sets the
        /// default state before the first OnAppearing calls Cargar. Any exception here is only
        /// written to the console, so the page still opens.
        /// </summary>
        public DistribucionesPage()
        {
            try
            {
                InitializeComponent();

                BindingContext = vm = new DistribucionesVM(Navigation);
                Listado = new ObservableCollection<DistribucionVO>();

                bl = new DistribucionesBLL();
                bl.Ini();

                ItemsListView.ItemsSource = Listado;
                // Handler for a barcode read coming from the view model.
                vm.AlLeer += async delegate (string _CodigoBarra)
                {
                    // A read carrying this exact text is a no-connection signal: it shows an alert
                    // and runs no search.
                    if (_CodigoBarra == "---SIN CONEXION---")
                    {
                        // The alert is posted to the UI thread whatever thread raised the read.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await DisplayAlert("Operación no permitida", "Sin conexión con el servidor", "Aceptar");
                        }
                        );
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(_CodigoBarra))
                        {
                            // No hay que hacer nada
                            return;
                        }

                        CargarPorCodigoBarra(_CodigoBarra);
                    }
                };

                // Handler for a reference read; a blank reference is ignored, any other runs
                // CargarPorReferencia1.
                vm.AlLeerReferencia += delegate (string _Referencia1)
                {
                    if (string.IsNullOrWhiteSpace(_Referencia1))
                    {
                        return;
                    }

                    CargarPorReferencia1(_Referencia1);
                };

                // Inicializamos el Estado inicial
                vm.EstadoSeleccion = vm.EstadoListado.ToList().Find(x => x.Id == (int)DistribucionListadoTiposEn.EntregarYRecoger);
                // If EstadoListado has no entry with the EntregarYRecoger id, Find returns null
                // and reading Id throws, which the catch below absorbs. DisTipo then keeps
                // whatever value it had.
                App.Core.DisTipo = (DistribucionListadoTiposEn)vm.EstadoSeleccion.Id;

            }
            catch (Exception err)
            {
                System.Console.WriteLine(err.Message);
            }
        }

        void ContentPage_Appearing(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles tapping a row when the list raises ItemSelected. Setting SelectedItem to null
        /// afterwards raises the event again with a null item, which the check below returns on,
        /// and lets the same row be tapped again.
        /// </summary>
        async void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
        {
            var item = args.SelectedItem as DistribucionVO;
            if (item == null)
                return;

            await Navigation.PushAsync(new DistribucionPage(item.Id));

            // Manually deselect item.
            ItemsListView.SelectedItem = null;
        }

        /// <summary>
        /// Loads the list for the current state each time the page appears, except straight after a
        /// scan.
        /// </summary>
        protected override void OnAppearing()
        {
            try
            {
                if (!cargandoInicial)
                {
                    cargandoInicial = true;
                }
                base.OnAppearing();
                // Back from the scanner the read's own list is loading, so the state list is not
                // loaded over it.
                if (!vm.Escaneando)
                    Cargar();
                vm.Escaneando = false;

                cargandoInicial = false;

                // Removing before adding keeps exactly one picker handler attached, however many
                // times the page appears. It is attached only after the first load has been
                // started.
                FiltroPicker.SelectedIndexChanged -= FiltroPicker_SelectedIndexChanged;
                FiltroPicker.SelectedIndexChanged += FiltroPicker_SelectedIndexChanged;

            }
            catch (Exception exe)
            {
                System.Console.WriteLine(exe.Message);
            }
        }

        /// <summary>
        /// Starts the loader for App.Core.DisTipo. Every loader is async void, so this returns as
        /// soon as that loader reaches its first await, not when the data arrives. A DisTipo with
        /// no case here loads nothing.
        /// </summary>
        void Cargar()
        {
            // Listado is null after a listing that succeeded without a value. In that state this
            // method does nothing, so neither a pull nor the picker reloads.
            if (Listado == null)
            {
                return;
            }
            try
            {
                EstaRefrescando = true;
                System.Console.WriteLine("Cargando lista...");
                switch (App.Core.DisTipo)
                {
                    case DistribucionListadoTiposEn.EntregarYRecoger:
                        CargarActivos();
                        break;
                    case DistribucionListadoTiposEn.Todo:
                        CargarTodo();
                        break;
                    case DistribucionListadoTiposEn.MensajeroAsignado:
                        CargarMensajeroAsignado();
                        break;
                    case DistribucionListadoTiposEn.EnRecogidaEnReparto:
                        CargarEnRecogidaEnReparto();
                        break;
                    case DistribucionListadoTiposEn.EnRecogida:
                        CargarEnRecogida();
                        break;
                    case DistribucionListadoTiposEn.EnReparto:
                        CargarEnReparto();
                        break;
                    case DistribucionListadoTiposEn.Entregado:
                        CargarEntregado();
                        break;
                    case DistribucionListadoTiposEn.Recogido:
                        CargarRecogido();
                        break;
                    case DistribucionListadoTiposEn.Incidencia:
                        CargarIncidencia();
                        break;
                    case DistribucionListadoTiposEn.Solucion:
                        CargarSolucion();
                        break;
                    default:
                        break;
                }

                // The loaders run on after this line, each applying the search text to its own list
                // when it arrives; here the search only empties the view while they load.
                ItemsListView.ItemsSource = FiltrarDatos(FiltroTexto.Text);

                EstaRefrescando = false;
                System.Console.WriteLine("Terminó carga lista...");
            }
            catch (Exception)
            {
                EstaRefrescando = false;
            }
        }

        /// <summary>
        /// Loader for the EntregarYRecoger state, the default. The other state loaders differ from
        /// it only in the state they pass and store.
        /// </summary>
        async void CargarActivos()
        {
            vm.Ocupado = true;
            vm.RefrescandoEsta = true;
            vm.Cantidad = 0;
            // Clearing happens before the await, so the old rows are gone while the request runs.
            // Cargar relies on this to show an empty view during loading.
            Listado.Clear();

            DistribucionesResultVO res = await bl.DistribucionesListado(DistribucionListadoTiposEn.EntregarYRecoger, false);
            if (res.Ok)
            {
                // On success the server's collection becomes Listado and is shown through
                // FiltrarDatos. A null search box passes null, which shows Listado unfiltered.
                Listado = res.Value;
                ItemsListView.ItemsSource = FiltrarDatos(FiltroTexto.Text?.ToLower());
            }
            else
            {
                // On failure Listado stays as the cleared collection, so the count below ends at 0
                // and only the message explains it.
                vm.Mensaje = res.Message;
            }

            vm.RefrescandoEsta = false;
            // Storing the state here, rather than only in Cargar, means direct calls from the
            // buttons also fix what the next refresh reloads.
            App.Core.DisTipo = DistribucionListadoTiposEn.EntregarYRecoger;
            // res.Value may be null, which leaves Listado null; the count then stays at the 0 set
            // above.
            if (Listado != null)
                vm.Cantidad = Listado.Count;
            vm.Ocupado = false;
        }

        async void CargarTodo()
        {
            vm.Ocupado = true;
            vm.Cantidad = 0;
            vm.RefrescandoEsta = true;
            Listado.Clear();

            DistribucionesResultVO res = await bl.DistribucionesListado(DistribucionListadoTiposEn.Todo, false);
            if (res.Ok)
            {
                Listado = res.Value;
                ItemsListView.ItemsSource = FiltrarDatos(FiltroTexto.Text?.ToLower());
            }
            else
            {
                vm.Mensaje = res.Message;
            }

            vm.RefrescandoEsta = false;
            App.Core.DisTipo = DistribucionListadoTiposEn.Todo;
            if (Listado != null)
                vm.Cantidad = Listado.Count;
            vm.Ocupado = false;
        }

        /// <summary>
        /// Loads the EnRecogidaEnReparto state; MostrarSinEntregarRecogerButton also calls it
        /// directly.
        /// </summary>
        async void CargarEnRecogidaEnReparto()
        {
            vm.Ocupado = true;
            vm.Cantidad = 0;
            vm.RefrescandoEsta = true;
            Listado.Clear();

            DistribucionesResultVO res = await bl.DistribucionesListado(DistribucionListadoTiposEn.EnRecogidaEnReparto, false);
            if (res.Ok)
            {
                Listado = res.Value;
                ItemsListView.ItemsSource = FiltrarDatos(FiltroTexto.Text?.ToLower());
            }
            else
            {
                vm.Mensaje = res.Message;
            }

            vm.RefrescandoEsta = false;
            App.Core.DisTipo = DistribucionListadoTiposEn.EnRecogidaEnReparto;
            if (Listado != null)
                vm.Cantidad = Listado.Count;
            vm.Ocupado = false;
        }

        /// <summary>
        /// Loads the EnRecogida state, in the same steps as CargarActivos.
        /// </summary>
        async void CargarEnRecogida()
        {
            vm.Ocupado = true;
            vm.Cantidad = 0;
            vm.RefrescandoEsta = true;
            Listado.Clear();

            DistribucionesResultVO res = await bl.DistribucionesListado(DistribucionListadoTiposEn.EnRecogida, false);
            if (res.Ok)
            {
                Listado = res.Value;
                ItemsListView.ItemsSource = FiltrarDatos(FiltroTexto.Text?.ToLower());
            }
            else
            {
                vm.Mensaje = res.Message;
            }

            vm.RefrescandoEsta = false;
            App.Core.DisTipo = DistribucionListadoTiposEn.EnRecogida;
            if (Listado != null)
                vm.Cantidad = Listado.Count;
            vm.Ocupado = false;
        }

        /// <summary>
        /// Loads the EnReparto state, in the same steps as CargarActivos.
        /// </summary>
        async void CargarEnReparto()
        {
            vm.Ocupado = true;
            vm.Cantidad = 0;
            vm.RefrescandoEsta = true;
            Listado.Clear();

            DistribucionesResultVO res = await bl.DistribucionesListado(DistribucionListadoTiposEn.EnReparto, false);
            if (res.Ok)
            {
                Listado = res.Value;
                ItemsListView.ItemsSource = FiltrarDatos(FiltroTexto.Text?.ToLower());
            }
            else
            {
                vm.Mensaje = res.Message;
            }

            vm.RefrescandoEsta = false;
            App.Core.DisTipo = DistribucionListadoTiposEn.EnReparto;
            if (Listado != null)
                vm.Cantidad = Listado.Count;
            vm.Ocupado = false;
        }

        /// <summary>
        /// Loads the Recogido state, in the same steps as CargarActivos.
        /// </summary>
        async void CargarRecogido()
        {
            vm.Ocupado = true;
            vm.Cantidad = 0;
            vm.RefrescandoEsta = true;
            Listado.Clear();

            DistribucionesResultVO res = await bl.DistribucionesListado(DistribucionListadoTiposEn.Recogido, false);
            if (res.Ok)
            {
                Listado = res.Value;
                ItemsListView.ItemsSource = FiltrarDatos(FiltroTexto.Text?.ToLower());
            }
            else
            {
                vm.Mensaje = res.Message;
            }

            vm.RefrescandoEsta = false;
            App.Core.DisTipo = DistribucionListadoTiposEn.Recogido;
            if (Listado != null)
                vm.Cantidad = Listado.Count;
            vm.Ocupado = false;
        }

        /// <summary>
        /// Loads the Entregado state, in the same steps as CargarActivos.
        /// </summary>
        async void CargarEntregado()
        {
            vm.Ocupado = true;
            vm.Cantidad = 0;
            vm.RefrescandoEsta = true;
            Listado.Clear();

            DistribucionesResultVO res = await bl.DistribucionesListado(DistribucionListadoTiposEn.Entregado, false);
            if (res.Ok)
            {
                Listado = res.Value;
                ItemsListView.ItemsSource = FiltrarDatos(FiltroTexto.Text?.ToLower());
            }
            else
            {
                vm.Mensaje = res.Message;
            }

            vm.RefrescandoEsta = false;
            App.Core.DisTipo = DistribucionListadoTiposEn.Entregado;
            if (Listado != null)
                vm.Cantidad = Listado.Count;
            vm.Ocupado = false;
        }

        /// <summary>
        /// Loads the Incidencia state; MostrarIncidenciasButton also calls it directly.
        /// </summary>
        async void CargarIncidencia()
        {
            vm.Ocupado = true;
            vm.Cantidad = 0;
            vm.RefrescandoEsta = true;
            Listado.Clear();

            DistribucionesResultVO res = await bl.DistribucionesListado(DistribucionListadoTiposEn.Incidencia, false);
            if (res.Ok)
            {
                Listado = res.Value;
                ItemsListView.ItemsSource = FiltrarDatos(FiltroTexto.Text?.ToLower());
            }
            else
            {
                vm.Mensaje = res.Message;
            }
            vm.RefrescandoEsta = false;
            App.Core.DisTipo = DistribucionListadoTiposEn.Incidencia;
            if (Listado != null)
                vm.Cantidad = Listado.Count;
            vm.Ocupado = false;
        }

        /// <summary>
        /// Loads the Solucion state, in the same steps as CargarActivos.
        /// </summary>
        async void CargarSolucion()
        {
            vm.Ocupado = true;
            vm.Cantidad = 0;
            vm.RefrescandoEsta = true;
            Listado.Clear();

            DistribucionesResultVO res = await bl.DistribucionesListado(DistribucionListadoTiposEn.Solucion, false);
            if (res.Ok)
            {
                Listado = res.Value;
                ItemsListView.ItemsSource = FiltrarDatos(FiltroTexto.Text?.ToLower());
            }
            else
            {
                vm.Mensaje = res.Message;
            }

            vm.RefrescandoEsta = false;
            App.Core.DisTipo = DistribucionListadoTiposEn.Solucion;
            if (Listado != null)
                vm.Cantidad = Listado.Count;
            vm.Ocupado = false;
        }

        /// <summary>
        /// Loads the MensajeroAsignado state, in the same steps as CargarActivos.
        /// </summary>
        async void CargarMensajeroAsignado()
        {
            vm.Ocupado = true;
            vm.Cantidad = 0;
            vm.RefrescandoEsta = true;
            Listado.Clear();

            DistribucionesResultVO res = await bl.DistribucionesListado(DistribucionListadoTiposEn.MensajeroAsignado, false);
            if (res.Ok)
            {
                Listado = res.Value;
                ItemsListView.ItemsSource = FiltrarDatos(FiltroTexto.Text?.ToLower());
            }
            else
            {
                vm.Mensaje = res.Message;
            }

            vm.RefrescandoEsta = false;
            App.Core.DisTipo = DistribucionListadoTiposEn.MensajeroAsignado;
            if (Listado != null)
                vm.Cantidad = Listado.Count;
            vm.Ocupado = false;
        }

        /// <summary>
        /// Replaces the list with the distributions found for one barcode. It leaves
        /// App.Core.DisTipo unchanged, so the next Cargar returns to the state list.
        /// </summary>
        async void CargarPorCodigoBarra(string _CodigoBarra)
        {
            vm.Ocupado = true;
            Listado.Clear();
            vm.RefrescandoEsta = true;

            DistribucionesResultVO res = await bl.DistribucionesPorCodigoBarra(_CodigoBarra);
            if (res.Ok)
            {
                // A successful read with no value becomes an empty collection, so Listado stays
                // usable and the count below is 0.
                Listado = res.Value ?? new ObservableCollection<DistribucionVO>();
                // The result is shown in full; the search text is not applied until it changes.
                ItemsListView.ItemsSource = Listado;
            }
            else
            {
                vm.Mensaje = res.Message;
            }

            vm.RefrescandoEsta = false;
            vm.Cantidad = Listado.Count;
            vm.Ocupado = false;
        }

        /// <summary>
        /// Same as CargarPorCodigoBarra, but looks distributions up by reference instead of by
        /// barcode.
        /// </summary>
        async void CargarPorReferencia1(string _Referencia1)
        {
            vm.Ocupado = true;
            Listado.Clear();
            vm.RefrescandoEsta = true;

            DistribucionesResultVO res = await bl.DistribucionesPorReferencia1(_Referencia1);
            if (res.Ok)
            {
                Listado = res.Value ?? new ObservableCollection<DistribucionVO>();
                ItemsListView.ItemsSource = Listado;
            }
            else
            {
                vm.Mensaje = res.Message;
            }

            vm.RefrescandoEsta = false;
            vm.Cantidad = Listado.Count;
            vm.Ocupado = false;
        }

        void ItemsListView_Refreshing(object sender, EventArgs e)
        {
            // The RefreshView raises Refreshing too when a load sets RefrescandoEsta, so only a
            // pull made while no load runs reloads the list, and a scan's result is kept.
            if (!vm.Ocupado)
                Cargar();
        }

        void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The text is lowercased before filtering, to match the lowercased fields in
            // FiltrarDatos.
            ItemsListView.ItemsSource = FiltrarDatos(e.NewTextValue.ToLower());
        }

        /// <summary>
        /// Returns Listado itself when the filter is null, empty or blank. Otherwise it returns a
        /// new collection holding the same item objects where any field contains the filter text.
        /// Albaran, Nombre, ClienteCodigo and Direccion are lowercased first. The other fields are
        /// compared as stored, so "madrid" matches Direccion "MADRID" but not Poblacion "MADRID".
        /// Digits match either way, so "28" matches CodigoPostal "28001" or an Albaran of 1280.
        /// </summary>
        ObservableCollection<DistribucionVO> FiltrarDatos(string _Filtro)
        {
            if (string.IsNullOrWhiteSpace(_Filtro))
            {
                return Listado;
            }
            // Filtramos por el número de albarán, Nombre, codigo del cliente o el numero
            return new ObservableCollection<DistribucionVO>(Listado.Where(x => x.Albaran.ToString().ToLower().Contains(_Filtro) ||
                  (x.Nombre ?? string.Empty).ToLower().Contains(_Filtro) ||
                  (x.ClienteCodigo ?? string.Empty).ToLower().Contains(_Filtro) ||
                  (x.Numero ?? string.Empty).Contains(_Filtro) ||
                  (x.Direccion ?? string.Empty).ToLower().Contains(_Filtro) ||
                  (x.Poblacion ?? string.Empty).Contains(_Filtro) ||
                  (x.CodigoPostal ?? string.Empty).Contains(_Filtro) ||
                  (x.ArticuloCodigo ?? string.Empty).Contains(_Filtro) ||
                  (x.Referencia1 ?? string.Empty).Contains(_Filtro)));

        }

        /// <summary>
        /// Bypasses Cargar; CargarTodo stores its own state, so a later refresh repeats it.
        /// </summary>
        void MostrarTodoButton_Clicked(object sender, EventArgs e)
        {
            CargarTodo();
        }

        void MostrarSinEntregarRecogerButton_Clicked(object sender, EventArgs e)
        {
            CargarEnRecogidaEnReparto();
        }

        void MostrarIncidenciasButton_Clicked(object sender, EventArgs e)
        {
            CargarIncidencia();
        }

        /// <summary>
        /// Reads the state from vm.EstadoSeleccion rather than from the picker's index, stores it
        /// as the current state and reloads through Cargar.
        /// </summary>
        void FiltroPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (vm == null || cargandoInicial)
            {
                return;
            }
            var item = vm.EstadoSeleccion;
            App.Core.DisTipo = (DistribucionListadoTiposEn)item.Id;
            Cargar();
        }

        async void OnEntrarItemClicked(object sender, EventArgs e)
        {
            // Navegamos a la página de entrega de dicho servicio
            var menuItem = sender as MenuItem;
            if (menuItem == null || menuItem.BindingContext == null)
                return;
            // The check needs the exact type, so a binding context of a derived type is ignored as
            // well.
            if (menuItem.BindingContext.GetType() != typeof(DistribucionVO))
                return;

            DistribucionVO res = (DistribucionVO)menuItem.BindingContext;
            // Iniciamos la entrada
            await Navigation.PushAsync(new DistribucionPage(res.Id));
        }

        /// <summary>
        /// Marks a distribution as rejected on the server and, once that succeeds, on its row in
        /// Listado.
        /// </summary>
        async void OnRechazarItemClicked(object sender, EventArgs e)
        {
            // Pasamos a rechazado el artículo
            var menuItem = sender as MenuItem;
            if (menuItem == null || menuItem.BindingContext == null)
                return;
            if (menuItem.BindingContext.GetType() != typeof(DistribucionVO))
                return;

            DistribucionVO distribucion = (DistribucionVO)menuItem.BindingContext;
            // The request carries only the distribution's Id and Rechazo set to true.
            DistribucionRechazoVO id = new DistribucionRechazoVO();
            id.Id = distribucion.Id;
            id.Rechazo = true;

            // On UWP the rejection is sent without confirmation, and the result is not checked or
            // shown in the list.
            if (Device.RuntimePlatform == Device.UWP)
            {
                await bl.DistribucionRechazar(id);
            }
            else
            {
                var answer = await DisplayAlert("Rechazar", " Rechazar Servicio:\r\n " + distribucion.Numero + " " + distribucion.Nombre, "Rechazar", "Cancelar");
                if (answer)
                {
                    // Mandar al Web Api una función de ello... 
                    System.Console.WriteLine("Rechazar el Servicio " + distribucion.Numero);
                    var ok = await bl.DistribucionRechazar(id);
                    if (ok.Ok)
                    {
                        // Only the first item with the matching Id is changed. Filtered views hold
                        // the same objects, so the change reaches the row shown either way.
                        for (int x = 0; x < Listado.Count; x++)
                        {
                            if (Listado[x].Id == id.Id)
                            {
                                // Refrescamos el elemento para que quede marcado como rechazado.
                                Listado[x].Rechazo = true;
                                break;
                            }
                        }

                    }
                }
            }

        }

        async void ButtonScanner_Clicked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the barcode loader with a fixed code, skipping the blank and no-connection checks
        /// done in the AlLeer handler.
        /// </summary>
        private void PruebaScanner_Clicked(object sender, EventArgs e)
        {
            // Esto es una prueba para funcionamiento del web Api 
            CargarPorCodigoBarra("0000010000185581001");
        }

        private void imgCombo_Clicked(object sender, EventArgs e)
        {
            // Este botón es para activar el combo...
            this.FiltroPicker.Focus();
        }

        /// <summary>
        /// Opens the page of the first selected distribution. It returns when there is no current
        /// selection, and does not clear the selection afterwards.
        /// </summary>
        async void ItemsListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.CurrentSelection == null)
            {
                return;
            }
            if (e.CurrentSelection.Count == 0)
            {
                return;
            }
            // The two selection lists are compared by reference, not by their contents.
            if (e.PreviousSelection != null)   // Evitar que se repita dos veces la selección del elemento
            {
                if (e.PreviousSelection == e.CurrentSelection)
                {
                    return;
                }
            }
            // The cast throws if the selected item is not a DistribucionVO.
            var item = (DistribucionVO)e.CurrentSelection[0];

            await Navigation.PushAsync(new DistribucionPage(item.Id));
        }
    }
}
