/*
 * Runs the login start page, with an InicioVM as the binding context that holds every flag and
 * message the page shows. Each time the page appears it reads settings, initializes the view model
 * and compares the server's API version with App.VersionWebApi_MINIMA_Compatible, enabling the
 * enter button only when both succeed. A failed initialization shows its message with a fallback
 * logo instead. Pressing enter logs in, loads general tables, checks credentials, subscribes to
 * push topics keyed by App.Core's agency and person codes, and moves to the main page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solsarex.FACT.App2.Controles;
using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.App2.Views;
using Acr.UserDialogs;
using Xamarin.Essentials;
using Solsarex.FACT.App2.Herramientas;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InicioPage : ContentPage
    {
        InicioVM vm;

        public InicioPage()
        {
            InitializeComponent();
            vm = new InicioVM();
            BindingContext = vm;
        }

        async void ContentPage_Appearing(object sender, EventArgs e)
        {
            vm.SettingsLeer();
            // Settings must be read first, since initialization follows them.
            var m = await vm.Iniciar();
            if (!m.Ok)
            {
                vm.Mensaje = m.Message;
                vm.Agencia = new WebApi2.VO.AgenciaVO() { LogoUrl = "@drawable/belnodor_splashscreen_login.png" };
                
                return;
            }

            var sv = await vm.SistemaInformacion();
            // A failed version query does not block login; only a readable version below the
            // minimum disables entering.
            if (sv.Ok && !PermitirVersionAPI(sv.Value.FACTWebAPIVersion))
            {
                await DisplayAlert("ATENCIÓN", $"Este App sólo trabaja con la versión del Api: {App.VersionWebApi_MINIMA_Compatible} \r\nContacte con la Empresa para poder utilizar la aplicación.", "OK");
                vm.EntrarActivo = false;
                return;
            }
            vm.EntrarActivo = true;
        }

        /// <summary>
        /// Compares major, then middle, then low numbers, so a server at 2.3.1 against a minimum of
        /// 2.4.0 fails on the middle part, while 3.0.0 passes against 2.9.9 on the major part
        /// alone. Equal versions pass. Both strings need at least three dot-separated numeric
        /// parts, or the split indexing or Convert.ToInt16 throws.
        /// </summary>
        private Boolean PermitirVersionAPI(String versionApiServidor)
        {
            var High_Server = Convert.ToInt16(versionApiServidor.Split('.')[0]);
            var Middle_Server = Convert.ToInt16(versionApiServidor.Split('.')[1]);
            var Low_Server = Convert.ToInt16(versionApiServidor.Split('.')[2]);
            var High_Minima = Convert.ToInt16(App.VersionWebApi_MINIMA_Compatible.Split('.')[0]);
            var Middle_Minima = Convert.ToInt16(App.VersionWebApi_MINIMA_Compatible.Split('.')[1]);
            var Low_Minima = Convert.ToInt16(App.VersionWebApi_MINIMA_Compatible.Split('.')[2]);
            if (High_Server > High_Minima)
            {
                return true;
            }
            else if (High_Server < High_Minima)
            {
                return false;
            }
            else if(High_Server == High_Minima)
            {
                if (Middle_Server > Middle_Minima)
                {
                    return true;
                }
                else if (Middle_Server < Middle_Minima)
                {
                    return false;
                }
            }
            if (High_Server == High_Minima && Middle_Server == Middle_Minima)
            {
                if (Low_Server >= Low_Minima)
                {
                    return true;
                }
                else if (Low_Server < Low_Minima)
                {
                    return false;
                }
            }
            return true;
         }

        /// <summary>
        /// Returning from another page with a person loaded (Id above zero) re-enables the enter
        /// button.
        /// </summary>
        void F_Disappearing(object sender, EventArgs e)
        {
            if(App.Core.Persona != null && App.Core.Persona.Id > 0)
            {
                vm.EntrarActivo = true;
            }
        }

        async void ConfigurarButton_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushModalAsync(new ConfiguracionPage());
        }

        async void EntrarButton_Clicked(object sender, EventArgs e)
        {
            UserDialogs.Instance.ShowLoading("Iniciando sesión...");

            // The view model's URL is compared with the agency currently in App.Core before login,
            // so the Split OUT data from a different agency is cleared.
            if (vm.Url != App.Core.Agencia.Url)
                vm.LimpiarSplitOut(); //Distinto Agencia -> Borramos los datos Split OUT

            var m = await vm.LoginEjecutar();
            if (!m.Ok)
            {
                // A DNS resolution failure is shown as a connectivity message instead of the raw
                // error text.
                if (m.Message.Contains("Unable to resolve")) { vm.Mensaje = "Acceso no disponible. Verifique su conexión a internet"; }
                else
                {
                    vm.Mensaje = m.Message;
                }
                // The loading dialog must be hidden on this early return too, or it stays on
                // screen.
                UserDialogs.Instance.HideLoading();
                return;
            }
            else
            {
                try {
                    App.CargarTablasGenerales();
                }
                catch(Exception exC) { }
            }

            UserDialogs.Instance.HideLoading();
            


            App.CredencialesRevisar();

            //Suscribe al tipo de Notificaciones que va a escuchar
            Tools.SubscribeFirebaseMessaging($"{App.Core.Agencia.Codigo}_{App.Core.Persona.Codigo}");
            Tools.SubscribeFirebaseMessaging($"{App.Core.Agencia.Codigo}_PROMO");
            Tools.SubscribeFirebaseMessaging($"PROMO");
            Tools.SubscribeFirebaseMessaging($"INFO");
            Console.WriteLine($"{App.Core.Agencia.Codigo}_{App.Core.Persona.Codigo}");

            // The absolute route resets the Shell navigation stack to the main page.
            await Shell.Current.GoToAsync("//PrincipalPage");
        }
    }
}
