/*
 * Sets up the app's Shell: the constructor binds a menu view model carrying the installed version,
 * and two click handlers navigate, one to the InicioPage route and one to a modal version-download
 * page.
 */
namespace Solsarex.FACT.App2
{
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using Solsarex.FACT.App2.ViewModels;
    using Xamarin.Essentials;
    using Acr.UserDialogs;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            InitializeComponent();
            BindingContext = new MenuVM
            {
                AppVersion = VersionTracking.CurrentVersion
            };
        }

        private async void OnMenuItemClicked(object sender, EventArgs e)
        {
            // The "//" prefix makes this an absolute Shell route, replacing the current navigation
            // stack instead of pushing onto it.
            await Shell.Current.GoToAsync("//InicioPage");
        }

        private async void OnVersionDescargaClicked(object sender, EventArgs e)
        {
            // VersionDescargaPage closes itself with PopModalAsync.
            await Shell.Current.Navigation.PushModalAsync(new Views.VersionDescargaPage());
        }
    }
}
