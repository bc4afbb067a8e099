/*
 * Shows a list of deliveries or pickups at the same address and lets the user mark which ones to
 * group by toggling each item's Agrupado flag. The page keeps the collection it was given, so flag
 * changes land on the caller's items. The Accept and Cancel handlers set AceptaAgrupadas, clear
 * App.Core.RespondiendoModal and pop the page, leaving the caller to read the result.
 */
using System;
using System.Collections.ObjectModel;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DistribucionesAgrupadasPage : ContentPage
    {
        DistribucionesVM vm;
        DistribucionesBLL bl;
        private DistribucionVO DistribucionActual;
        bool ShowAcceptCancel = false;
        ObservableCollection<DistribucionVO> Listado { get; set; }
        static ObservableCollection<DistribucionVO> ListadoOriginal { get; set; }
        /// <summary>
        /// Set to true only by the Accept button; the caller reads it after the page is popped.
        /// </summary>
        public bool AceptaAgrupadas { get; set; } = false;

        /// <summary>
        /// permite mostrar el listado enviado sólo para ser mostrado
        /// o mostrarlo y permitir su edición
        /// </summary>
        /// <param name="_Listado"></param>
        /// <param name="_ShowAcceptCancel"></param>
        public DistribucionesAgrupadasPage(ObservableCollection<DistribucionVO> _Listado, bool _ShowAcceptCancel)
        {
            try
            {
                InitializeComponent();
                BindingContext = vm = new DistribucionesVM(Navigation);
                Listado = _Listado;
                ListadoOriginal = _Listado; 
                bl = new DistribucionesBLL();
                bl.Ini();

                ShowAcceptCancel = _ShowAcceptCancel;
                // The button panel appears only when the caller asks for editing; otherwise the
                // list is shown just for viewing.
                stkBotones.IsVisible = ShowAcceptCancel;


                // The count comes from the given list, so with three items the label reads
                // "Existen 3 entregas / recogidas en la misma dirección".
                lblInfoDistAgrupadas.Text = "AGRUPAR SERVICIOS" +
                    "\nExisten " + _Listado.Count.ToString() + " entregas / recogidas en la misma dirección" +
                    "\nSeleccione los servicios que desea finalizar.";
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            // The list is bound each time the page appears, not in the constructor.
            ItemsListView.ItemsSource = Listado;
        }

        private void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
        {
            return;
        }
        private void ItemsListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {

            // Items are matched by Id, so every entry sharing the tapped Id has its Agrupado flag
            // flipped: false becomes true, and true becomes false.
            DistribucionActual = e.Item as DistribucionVO;

            for (var i = 0; i < Listado.Count; i++)
            {
                if (Listado[i].Id == DistribucionActual.Id)
                {
                    Listado[i].Agrupado = !DistribucionActual.Agrupado;
                }
            }

            // The same collection is assigned again after the flags change.
            ItemsListView.ItemsSource = Listado;
        }

        protected override void OnAppearing()
        {
            try
            {
                base.OnAppearing();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        void ItemsListView_Refreshing(object sender, EventArgs e)
        {
        }

        async void OnEntrarItemClicked(object sender, EventArgs e)
        {
        }

        private void AceptarButton_Clicked(object sender, EventArgs e)
        {
            AceptaAgrupadas = true;
            // The modal flag is cleared before the pop in both the Accept and Cancel handlers.
            App.Core.RespondiendoModal = false;
            Navigation.PopAsync();
        }

        private void CancelarButton_Clicked(object sender, EventArgs e)
        {
            Listado = ListadoOriginal; //solo es necesario si se quisiera permitir corregir pero si le das a cancelar se supone que no agrupas nada 
            AceptaAgrupadas = false;
            App.Core.RespondiendoModal = false;
            Navigation.PopAsync();
        }

        private void SeleccionarTodasButton_Clicked(object sender, EventArgs e)
        {
            // The button's own text holds the toggle state, so the text must match one of these
            // literals exactly; any other text does nothing.
            if (SeleccionarTodasButton.Text == "Seleccionar todas")
            {
                for (var i = 0; i < Listado.Count; i++)
                {
                    Listado[i].Agrupado = true;
                }
                SeleccionarTodasButton.Text = "Quitar todas";
                ItemsListView.ItemsSource = Listado;
                return;
            }

            if (SeleccionarTodasButton.Text == "Quitar todas")
            {
                for (var i = 0; i < Listado.Count; i++)
                {
                    Listado[i].Agrupado = false;
                }
                SeleccionarTodasButton.Text = "Seleccionar todas";
                ItemsListView.ItemsSource = Listado;
                return;
            }
        }
    }
}
