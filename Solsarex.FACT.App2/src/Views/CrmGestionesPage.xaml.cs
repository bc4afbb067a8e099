/*
 * Shows the gestiones of one company in a searchable list, with a view model as the binding
 * context. The list loads from the company's Id when the page appears, on pull-to-refresh and on
 * the refresh button. Search text is passed on for filtering. Picking an item opens CrmGestionPage
 * with that item's Id, and the new button opens it with 0.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using Solsarex.FACT.App2.Convertidores;
using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CrmGestionesPage : ContentPage
	{
		CrmEmpresaVO Empresa { get; set; }

		CrmGestionesPageVM vm { get; set; }

        /// <summary>
        /// The handlers read Empresa.Id, so the company passed in must not be null.
        /// </summary>
        public CrmGestionesPage(CrmEmpresaVO _Empresa)
        {
            InitializeComponent();

			BindingContext = vm = new CrmGestionesPageVM();

			Empresa = _Empresa;
        }

		/// <summary>
		/// This runs on every appearance, so the list reloads after returning from CrmGestionPage.
		/// </summary>
		void ContentPage_Appearing(object sender, EventArgs e)
		{
			vm.Datos(Empresa.Id);
		}

		void Listado_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            vm.Seleccion = e.SelectedItem as CrmGestionVO;

			// The selection is null when it is cleared or the item is not a CrmGestionVO, and then
			// no page opens.
			if (vm.Seleccion == null)
				return;

			Navigation.PushAsync(new CrmGestionPage(Empresa, vm.Seleccion.Id));
		}

		void Listado_ItemTapped(object sender, ItemTappedEventArgs e)
		{
		}

		void Listado_Refreshing(object sender, EventArgs e)
		{
			vm.Datos(Empresa.Id);
		}

		void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            vm.Filtrar(e.NewTextValue);
        }

		async void Nuevo_Clicked(object sender, EventArgs e)
		{
			await Navigation.PushAsync(new CrmGestionPage(Empresa, 0));
		}

		void Actualizar_Clicked(object sender, EventArgs e)
		{
			vm.Datos(Empresa.Id);
		}
	}
}
