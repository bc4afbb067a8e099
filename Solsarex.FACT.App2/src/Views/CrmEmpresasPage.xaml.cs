/*
 * Company list page code-behind: appearing, pull-to-refresh and the refresh button all reload
 * through the view model, limited to the user's own companies when constructed with true. Search
 * text filters the list; selecting a row opens its detail page only if the current person owns it,
 * otherwise an alert names the company.
 */
using System;

using Xamarin.Forms;
using Solsarex.FACT.App2.ViewModels;

namespace Solsarex.FACT.App2.Views
{
	public partial class CrmEmpresasPage : ContentPage
	{

		bool MisEmpresas { get; set; }

		CrmEmpresasPageVM vm { get; set; }
		public CrmEmpresasPage (bool MostrarMias=false)
		{
			InitializeComponent ();
			BindingContext = vm = new CrmEmpresasPageVM ();
			MisEmpresas = MostrarMias;
		}


		private void ContentPage_Appearing(object sender, EventArgs e)
		{
			vm.Datos(MisEmpresas);
		}

		private async void Listado_ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			vm.Seleccion = e.SelectedItem as WebApi2.VO.CrmEmpVO;
			// Null when the selection is cleared or the item is not a CrmEmpVO, so nothing opens.
			if (vm.Seleccion == null)
				return;
			if (vm.Seleccion.PersonaCodigo == App.Core.Persona.Codigo)
			{
				await Navigation.PushAsync(new CrmEmpresaPage(vm.Seleccion.Id));
			}
			else
				await DisplayAlert("Info", "La empresa " + vm.Seleccion.RazonSocial+"\r\n esta asignada a otro vendedor", "OK");
		}

		private void Listado_ItemTapped(object sender, ItemTappedEventArgs e)
		{
		}

		private void Listado_Refreshing(object sender, EventArgs e)
		{
			vm.Datos(MisEmpresas);
		}

		private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
		{
			vm.Filtrar(e.NewTextValue);
		}

		private async void Nuevo_Clicked(object sender, EventArgs e)
		{
			await Navigation.PushAsync(new CrmEmpPage());
		}

		private void Actualizar_Clicked(object sender, EventArgs e)
		{
			vm.Datos(MisEmpresas);
		}
	}
}
