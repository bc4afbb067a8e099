/*
 * Xamarin.Forms page that creates a SistemaVM view model, makes it the binding context, and has it
 * load system information whenever the page appears.
 */
using System;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SistemaPage : ContentPage
    {
        private SistemaVM vm;

        public SistemaPage()
        {
            InitializeComponent();

            vm = new SistemaVM();
            this.BindingContext = vm;
        }

        private async void ContentPage_Appearing(object sender, EventArgs e)
        {
            // This runs on every appearance, so the information reloads each time the page is
            // shown again.
            await vm.SistemaInformacion();
        }
    }
}
