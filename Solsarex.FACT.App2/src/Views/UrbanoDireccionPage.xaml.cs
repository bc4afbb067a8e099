/*
 * Shows one address record loaded by Id and lets the user finalize it, undo the finalization,
 * report an incident, take a photo, dial a number or open navigation. The constructor builds the
 * view model and the business object, calls Ini, then starts Cargar without waiting, so the page
 * appears before the data arrives. Both fields are shared by every handler, and the same business
 * object is passed to the photo page. Its AlUrbanoSubirImagen event, subscribed in Appearing,
 * updates FirmaOFotoHay, which FinalizarButton_Clicked checks.
 */
using System;
using Acr.UserDialogs;
using SignaturePad.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;
using Solsarex.FACT.App2.Datos.Remoto;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UrbanoDireccionPage : ContentPage
    {
        //Propiedades
        UrbanoDireccionVM vm;
        /// <summary>
        /// Shared with UrbanoDireccionFotoPage, so an image uploaded there raises
        /// AlUrbanoSubirImagen on this same instance.
        /// </summary>
        UrbanosBLL bl;
        //Eventos
        public event Action<UrbanoDireccionVO> AlIncidencia;
        //Constructores
        public UrbanoDireccionPage(Int64 _Id)
        {
            InitializeComponent();
            // The view model becomes the binding context before Id is set, and Cargar reads vm.Id
            // to fetch the record.
            vm = new UrbanoDireccionVM();
            BindingContext = vm;
            vm.Id = _Id;
            // Starting false means finalizing needs a drawn signature until an image upload
            // reports otherwise.
            vm.FirmaOFotoHay = false;
            bl = new UrbanosBLL();
            // Ini runs before Cargar makes any call on bl.
            bl.Ini();
            //Scroll bajar y botonera al final Abajo.
            stackPrincipal.SizeChanged += StackPrincipal_SizeChanged;
            scrollPrincipal.SizeChanged += ScrollPrincipal_SizeChanged;
            // Cargar is async void, so the constructor returns immediately, and load failures only
            // show through vm.Mensaje.
            Cargar();
        }
        private void ScrollPrincipal_SizeChanged(object sender, EventArgs e)
        {
            // Only writes the height to the console.
            Console.WriteLine("ScrollPrincipal-Alto: " + scrollPrincipal.Height.ToString());
        }
        private void StackPrincipal_SizeChanged(object sender, EventArgs e)
        {
            Console.WriteLine("StackPrincipal-Alto: " + stackPrincipal.Height.ToString());
        }

        /// <summary>
        /// Inicio. Para corregir el Salto hacia arriba cuando esta seleccionando un entry
        /// </summary>
        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            // Gives the bottom stack a fixed height on each appearance.
            stackDeAbajo.HeightRequest = 50;
            // Copies the flag reported by the business object, so a photo uploaded from the photo
            // page lets finalization pass without a signature.
            bl.AlUrbanoSubirImagen += (_o) =>
            {
                vm.FirmaOFotoHay = _o;
            };
        }
        //Metodos
        private async void Cargar()
        {
            // Ocupado is false while the work runs and is set back to true at the end on both the
            // success and failure paths.
            vm.Ocupado = false;
            var res = await bl.UrbanoDireccion(vm.Id, false);
            if (res.Ok)
            {
                vm.Dir = res.Value;
                // Any type other than Entrega gets "R". For example, call 1234 of type Entrega
                // with order 2 gives " Servicio: 1234 / E / 2".
                string tipoLetra = "R";
                if (vm.Dir.DirTipo == LLamadaTipoEn.Entrega)
                {
                    tipoLetra = "E";
                }
                vm.Titulo = string.Format(" Servicio: {0} / {1} / {2}", vm.Dir.LLamadaNumero, tipoLetra, vm.Dir.Orden);
                string horaInicioFin = string.Empty;
                string tituloHora = string.Empty;
                if (vm.Dir == null)
                {
                    horaInicioFin = string.Empty;
                }
                //Fcha Inicio Fin
                if (vm.Dir.Finalizada)
                {
                    tituloHora = "Hora: ";
                    horaInicioFin = "Finalizado a " + vm.Dir.FinalizadaHora.ToString("HH:mm") + "hs.";
                }
                else
                {
                    horaInicioFin = vm.Dir.ServicioHora.ToString("HH:mm") + "hs. a " + vm.Dir.ServicioHoraLimite.ToString("HH:mm") + "hs.";
                    if (vm.Dir.DirTipo == LLamadaTipoEn.Entrega)
                    {
                        tituloHora = "Hora Entrega: ";
                    }
                    if (vm.Dir.DirTipo == LLamadaTipoEn.Recogida)
                    {
                        tituloHora = "Hora Recogida: ";
                    }
                }
                vm.HoraInicioFin = horaInicioFin;
                vm.TituloHora = tituloHora;
                vm.TiempoEspera = vm.Dir.TiempoEspera;
                //Dir Tipo.
                string dirTipo = string.Empty;
                if ((vm.Dir != null) && (vm.Dir.DirTipo == LLamadaTipoEn.Entrega))
                {
                    dirTipo = "ENTREGA";
                }
                if ((vm.Dir != null) && (vm.Dir.DirTipo == LLamadaTipoEn.Recogida))
                {
                    dirTipo = "RECOGIDA";
                }
                // For a type that is neither Entrega nor Recogida, the title is just "DIRECCIÓN ".
                vm.TituloDireccion = "DIRECCIÓN " + dirTipo;
                // Reads Dir.Finalizada, so it must run after vm.Dir is assigned.
                ControlesActivos();
                vm.DireccionSimplificar();
                //Mostrar la suma de las horas hasta el momento.
                vm.HorasMinutosLeer();
                // When the setting is on, the full address is spoken in lower case. Speech errors
                // are swallowed so loading still reaches the final Ocupado update.
                if (Settings.DireccionLeer)
                {
                    try
                    {
                        await TextToSpeech.SpeakAsync(vm.DireccionCompleta.ToLower());
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                vm.Mensaje = res.Message;
            }
            vm.Ocupado = true;
        }
        private void ControlesActivos()
        {
            // Finalize and incident are enabled only for unfinished records, and recover only for
            // finished ones.
            if (vm.Dir.Finalizada)
            {
                vm.FinalizarActivo = false;
                vm.RecuperarActivo = true;
                vm.IncidenciaActivo = false;
            }
            else
            {
                vm.FinalizarActivo = true;
                vm.RecuperarActivo = false;
                vm.IncidenciaActivo = true;
            }
        }
        private async void FinalizarButton_Clicked(object sender, EventArgs e)
        {
            vm.Ocupado = false;
            vm.Mensaje = string.Empty;
            // Runs before GPS is read and before Dir is sent.
            vm.HorasMinutosPoner();
            // The device position is written into Dir so it travels with the finalize request.
            var gps = await DeviceDAL.GpsDistriInfo();
            vm.Dir.Altitud = gps.Altitud;
            vm.Dir.Latitud = gps.Latitud;
            vm.Dir.Longitud = gps.Longitud;
            //Firma.
            var firma = await FirmaPAD.GetImageStreamAsync(SignatureImageFormat.Png, Color.Black, Color.White);
            // At least one of a signature or a previously uploaded image is required; otherwise
            // the user sees a message and nothing is sent.
            if (!vm.FirmaOFotoHay && firma == null)
            {
                vm.Mensaje = "¡Firma o Foto Obligatorio!";
                vm.Ocupado = true;
                return;
            }
            try
            {
                UserDialogs.Instance.ShowLoading("Finalizando dirección...");
                vm.Dir.UsuarioCodigo = Settings.UsuarioCodigo;
                // true finalizes the record; DesFinalizarButton_Clicked passes false to undo it.
                var res = await bl.DireccionFinalizar(vm.Dir, true);
                if (!res.Ok)
                {
                    UserDialogs.Instance.HideLoading();
                    vm.Mensaje = res.Message;
                    vm.Ocupado = true;
                    return;
                }
                //Subir la Firma.
                if (firma != null)
                {
                    var resFirma = await bl.UrbanoDireccionSubirImagen(firma, vm.Dir, true);
                    if (!resFirma.Ok)
                    {
                        UserDialogs.Instance.HideLoading();
                        vm.Mensaje = resFirma.Message;
                        vm.Ocupado = true;
                        return;
                    }
                }
                UserDialogs.Instance.HideLoading();
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();
                vm.Mensaje = ex.Message;
                vm.Ocupado = true;
                return;
            }
            vm.Ocupado = true;
            // The page closes only when every step succeeded. Each failure path hides the loading
            // dialog, restores Ocupado and returns.
            await Navigation.PopAsync();
        }
        private async void IncidenciaButton_Clicked(object sender, EventArgs e)
        {
            // The incident page gets the current record, and its AlAceptar callback reports the
            // choice back.
            var page = new UrbanoDireccionIncidenciaPage(vm.Dir);
            page.AlAceptar += async (_o) =>
            {
                // Code and description are copied into Dir even when empty, but the event fires
                // only for a non-empty code.
                vm.Dir.IncidenciaCodigo = _o.IncidenciaCodigo;
                vm.Dir.IncidenciaDescripcion = _o.IncidenciaDescripcion;
                if (!string.IsNullOrEmpty(vm.Dir.IncidenciaCodigo))
                {
                    //Avisar que se ha puesto una Incidencia.
                    AlIncidencia?.Invoke(_o);
                }
                // Closes the incident page and returns to this one.
                await Navigation.PopAsync();
            };
            await Navigation.PushAsync(page);
        }
        private async void DesFinalizarButton_Clicked(object sender, EventArgs e)
        {
            // The loading dialog is shown before the try, so both the failure branch and the catch
            // hide it.
            UserDialogs.Instance.ShowLoading("Recuperando dirección...");
            try
            {
                vm.Ocupado = false;
                vm.Mensaje = string.Empty;
                vm.HorasMinutosPoner();
                var gps = await DeviceDAL.GpsDistriInfo();
                vm.Dir.Altitud = gps.Altitud;
                vm.Dir.Latitud = gps.Latitud;
                vm.Dir.Longitud = gps.Longitud;
                //finalizar
                vm.Dir.UsuarioCodigo = Settings.UsuarioCodigo;
                // false reverses the finalization of the record.
                var res = await bl.DireccionFinalizar(vm.Dir, false);
                if (!res.Ok)
                {
                    UserDialogs.Instance.HideLoading();
                    vm.Mensaje = res.Message;
                    vm.Ocupado = true;
                    return;
                }
                UserDialogs.Instance.HideLoading();
            }
            catch (Exception ex)
            {
                // After an exception the message is set, but execution continues to the final
                // lines and the page is still popped.
                vm.Mensaje = ex.Message;
                UserDialogs.Instance.HideLoading();
            }
            vm.Ocupado = true;
            await Navigation.PopAsync();
        }
        private async void TomarFotoButton_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new UrbanoDireccionFotoPage(vm.Dir, bl));
        }
        //Util
        //Escuchar Entry focus y poner el cursor al final.
        private void Entry_Focused(object sender, FocusEventArgs e)
        {
            var entry = (Entry)sender;
            // Puts the cursor after the last character. Null text gives position 0.
            entry.CursorPosition = entry.Text?.Length ?? 0;
        }
        private void ButtonLlamar_Clicked(object sender, EventArgs e)
        {
            try
            {
                // The button's own text is the number passed to the dialer.
                Xamarin.Essentials.PhoneDialer.Open(((Button)sender).Text);
            }
            catch (ArgumentNullException)
            {
                // Number was null or white space
            }
            catch (FeatureNotSupportedException)
            {
                // Phone Dialer is not supported on this device.
            }
            catch (Exception)
            {
                // Other error has occurred.
            }
        }
        private void ButtonNavegar_Clicked(object sender, EventArgs e)
        {
            try
            {
                string lugar = ((Button)sender).Text;
                // Spaces become plus signs for the geo query. For example, "Calle Mayor 5" becomes
                // "geo:0,0?q=Calle+Mayor+5".
                lugar = lugar.Trim().Replace(" ", "+");
                Xamarin.Essentials.Launcher.OpenAsync("geo:0,0?q=" + lugar);
            }
            catch (ArgumentNullException)
            {
            }
            catch (FeatureNotSupportedException)
            {
            }
            catch (Exception)
            {
                // Other error has occurred.
            }
        }
    }
}
