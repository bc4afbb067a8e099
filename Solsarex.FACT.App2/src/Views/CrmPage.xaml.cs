/*
 * Menu page whose click handlers each push a page onto the navigation stack: CrmEmpresasPage with
 * MostrarMias false or true, or a new CrmEmpPage.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solsarex.FACT.App2.Views {
	[XamlCompilation(XamlCompilationOptions.Compile)]

	public partial class CrmPage : ContentPage {
		public CrmPage () {
			// Loads the controls declared in the page's XAML, so it must run before they are used.
			InitializeComponent ();
		}

		/// <summary>
		/// Clicked
		/// </summary>
		async void CrmEmpresasBotton_Clicked (System.Object sender, System.EventArgs e) {
			await Navigation.PushAsync (new CrmEmpresasPage (MostrarMias: false));
		}

		/// <summary>
		/// Clicked
		/// </summary>
		async void MisCrmEmpresasBotton_Clicked (System.Object sender, System.EventArgs e) {
			// Same page as the handler above, differing only in MostrarMias.
			await Navigation.PushAsync (new CrmEmpresasPage (MostrarMias: true));
		}

		/// <summary>
		/// Clicked
		/// </summary>
		async void NuevaCrmEmpresaBotton_Clicked (System.Object sender, System.EventArgs e) {
			await Navigation.PushAsync (new CrmEmpPage ());
		}
	}
}
