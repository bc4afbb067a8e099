/*
 * Binds the page to a view model it creates once. Each time the page appears, it takes the current
 * agency from App.Core, shows a loading dialog, and awaits five view-model loads one after another
 * before hiding the dialog.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Solsarex.FACT.App2.ViewModels;
using Acr.UserDialogs;

namespace Solsarex.FACT.App2.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgenciaInfoPage : ContentPage 
	{
        AgenciaInfoVM vm;

		public AgenciaInfoPage()
		{
			InitializeComponent();
            vm = new AgenciaInfoVM();
            this.BindingContext = vm;            
        }

        async void ContentPage_Appearing(object sender, EventArgs e)
        {
            // Read again on every appearance, so a different App.Core.Agencia shows on the page's
            // next appearance.
            vm.Agencia = App.Core.Agencia;
            UserDialogs.Instance.ShowLoading("Cargando");
            await vm.RutasTransmisionInfoEnvios();
            await vm.RutasTransmisionInfoRecogidas();
            await vm.InfoUrbanos();
            await vm.ServiciosUrbanosSinAsignar();
            await vm.DistribucionInfo();
            UserDialogs.Instance.HideLoading();
        }
	}
}
