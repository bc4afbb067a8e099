/*
 * Main menu page: it creates its view model and business object, and sends offline data at
 * construction when App.Core.HayServidor is true. On every appearance it reloads the agency logo
 * and user name and calls bl.NuevosServiciosUrbanosAviso. Four navigation buttons share the
 * entrando flag, so a repeated tap during a push is ignored. The sync button and SIyNO both work
 * with App.Core.HayServidor.
 */
using System;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.App2.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrincipalPage : ContentPage
    {

        PrincipalPageVM vm;
        BLL bl;

        /// <summary>
        /// Shared by the four guarded handlers: the first tap sets it and later taps return until
        /// PushAsync completes and clears it.
        /// </summary>
        bool entrando = false;

        public PrincipalPage()
        {
            InitializeComponent();

            vm = new PrincipalPageVM();
            BindingContext = vm;
            bl = new BLL();
            // Ini runs here, before ContentPage_Appearing calls NuevosServiciosUrbanosAviso on the
            // same instance.
            bl.Ini();

            if (App.Core.HayServidor)
                App.EnviarDatosOffLine();

        }




        /// <summary>
        /// Appearing also fires when returning from a pushed page, so logo, user name and notice
        /// are refreshed each time.
        /// </summary>
        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            ImagenPrincipal.Source = App.Core.Agencia.LogoUrl;
            UsuarioLogueado.Text = "Usuario: " + App.Core.Persona.Nombre + " " + App.Core.Persona.Apellido;
            bl.NuevosServiciosUrbanosAviso();
        }

        private async void ServiciosUrbanosBotton_Clicked(object sender, EventArgs e)
        {
            // Example: two quick taps mean the first sets entrando to true and pushes, and the
            // second sees true and returns.
            if (entrando == false)
                entrando = true;
            else
                return;

            await Navigation.PushAsync(new ServiciosUrbanosPage());
            entrando = false;
        }

        private async void DistribucionesBotton_Clicked(object sender, EventArgs e)
        {

            if (entrando == false)
                entrando = true;
            else
                return;

            await Navigation.PushAsync(new DistribucionesPage());
            entrando = false;
        }





        private async void PuntoControlBotton_Clicked(object sender, EventArgs e)
        {


            if (entrando == false)
                entrando = true;
            else
                return;

            await Navigation.PushAsync(new PuntoControlPage());
            entrando = false;
        }



        private async void AutoAsignacionBotton_Clicked(object sender, EventArgs e)
        {
            if (entrando == false)
                entrando = true;
            else
                return;

            await Navigation.PushAsync(new AutoAsignacionPage());
            entrando = false;
        }



        private async void SincronizarBotton_Clicked(object sender, EventArgs e)
        {
            if (App.Core.HayServidor == false)
            {
                // Choosing "Reintentar" calls this handler again, which re-checks HayServidor;
                // "Cancelar" just returns.
                if (await DisplayAlert("Sincronizar", "No hay conexión con el servidor para sincronizar los datos con el servidor.", "Reintentar", "Cancelar"))
                    SincronizarBotton_Clicked(sender, e);
                return;
            }
            else
            {
                if (await DisplayAlert("Sincronizar", "¿Desea sincronizar los datos no transferidos?", "Sincronizar", "Cancelar") == false)
                    return;
                else
                {
                    App.EnviarDatosOffLine();
                }
            }

           

        }

        private void SIyNO_Clicked(object sender, EventArgs e)
        {
            // Flips the connectivity flag by hand; vm.SiNo copies the new value so bound controls
            // show it.
            App.Core.HayServidor = !App.Core.HayServidor;
            vm.SiNo = App.Core.HayServidor;

        }

        /// <summary>
        /// The three handlers below push their page directly and do not use the entrando guard.
        /// </summary>
        private async void ClientesBotton_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Views.ClientesPage());
        }

        private async void CrmBotton_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Views.CrmPage());
        }

        private async void AgenciaInformacionBotton_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Views.AgenciaInfoPage());
        }
    }
}
