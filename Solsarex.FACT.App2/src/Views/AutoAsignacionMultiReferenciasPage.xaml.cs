/*
 * Shows a list of AlbVO records that share one reference and lets the user pick one of them.
 * Tapping an item asks for confirmation; if the user accepts, the item is stored in AlbaranActual,
 * Acepta is set and the page is popped. The cancel button pops the page with Acepta false. In both
 * cases App.Core.RespondiendoModal is cleared before leaving.
 */
using System;
using System.Collections.ObjectModel;
using Solsarex.FACT.App2.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AutoAsignacionMultiReferenciasPage : ContentPage
    {
        AutoAsignacionMultiReferenciasPageVM vm;
        /// <summary>
        /// Holds the collection passed to the constructor; it is bound to the list only when the
        /// page appears.
        /// </summary>
        private ObservableCollection<AlbVO> Listado { get; set; }

        /// <summary>
        /// Set to true only after a confirmed tap; the cancel button sets it to false.
        /// </summary>
        public bool Acepta { get; set; }
        public AlbVO AlbaranActual { get; set; }

        public AutoAsignacionMultiReferenciasPage(ObservableCollection<AlbVO> _Listado,bool _ShowAcceptCancel)
        {
            // Any exception is written to the console and swallowed, so the page can still open
            // with the label or Listado unset.
            try
            {
                InitializeComponent();
                BindingContext = vm = new AutoAsignacionMultiReferenciasPageVM(this.Navigation);

                Listado = _Listado;
                // With three items the label reads "Existen 3 distribuciones con la misma
                // referencia."
                lblInfoDistAgrupadas.Text = "REFERENCIAS DUPLICADAS\nExisten " + _Listado.Count 
                                        + " distribuciones con la misma referencia.\nSeleccione el servicio que desea autoasignar.";

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            this.ItemsListView.ItemsSource = Listado;
        }

        void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
        {
        }

        private async void ItemsListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            AlbVO Alb = e.Item as AlbVO;
            if (Alb == null) return;

            // Nothing is stored until the user confirms in the dialog.
            bool answer = await DisplayAlert("Confirmar servicio", "¿Desea seleccionar el albarán " + Alb.Albaran.ToString() + " para la autoasignación?", "Seleccionar", "Cancelar");
            if (answer)
            {
                this.AlbaranActual = e.Item as AlbVO;

                this.Acepta = true;

                App.Core.RespondiendoModal = false;

                this.Navigation.PopAsync();
            }
            else
            {
                // Declining clears any earlier choice and binds the same collection to the list
                // again.
                this.AlbaranActual = null;
                this.ItemsListView.ItemsSource = Listado;
            }
        }

        protected override void OnAppearing()
        {
            try
            {
                base.OnAppearing();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        private void ItemsListView_Refreshing(object sender, EventArgs e)
        {
        }

        private async void OnEntrarItemClicked(object sender, EventArgs e)
        {
        }

        private void CancelarButton_Clicked(object sender, EventArgs e)
        {
            Acepta = false;

            // Cleared here as well as on a confirmed tap, so every exit from the page resets it.
            App.Core.RespondiendoModal = false;

            this.Navigation.PopAsync();
        }
    }
}
