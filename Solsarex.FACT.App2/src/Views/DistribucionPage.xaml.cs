/*
 * Shows one delivery or pickup record, loaded by its Id, and lets the courier finish it, record an
 * incident, reopen it, take a photo, call or navigate. The constructor builds the view model and
 * business object and starts the asynchronous load; Cargar fills the model, decides which action
 * buttons are enabled and counts other records at the same address. Finishing gathers the main
 * record plus any it is grouped with, sends them together with the signature and then rereads each
 * one into local storage. The business object is shared with the photo page, whose upload event
 * sets FirmaOFotoHay, which finishing requires when no signature is drawn.
 */
using Acr.UserDialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Datos.Remoto;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DistribucionPage : ContentPage
    {
        /// <summary>
        /// Created and initialised once in the constructor and reused by every handler; it is also
        /// handed to the photo page so that page's upload event reaches this one.
        /// </summary>
        private DistribucionesBLL bl;
        private DistribucionVM vm;
        /// <summary>
        /// Other records at the same address, with the current Id excluded; filled by Cargar and
        /// read by the finish and grouped-list handlers.
        /// </summary>
        private List<DistribucionVO> distribucionesAgrupadas = new List<DistribucionVO>();
        /// <summary>
        /// Set while a finish is running so a second tap returns at once; every exit path of the
        /// finish handler clears it again, except the success path that leaves the page.
        /// </summary>
        private bool guardando = false;
        /// <summary>
        /// Guards the grouped-list button against opening the page twice while the first push is
        /// still running.
        /// </summary>
        private bool entrandoAgrupados = false; 

        public DistribucionPage(long _Id)
        {
            InitializeComponent();

            // The view model is the binding context and holds the record, its Id and every UI flag
            // these handlers change.
            vm = new DistribucionVM();

            BindingContext = vm;

            vm.Id = _Id;

            // No photo yet; the upload event subscribed in ContentPage_Appearing sets this to
            // true.
            vm.FirmaOFotoHay = false;

            bl = new DistribucionesBLL();

            // Ini runs before Cargar so the business object is ready for the first search.
            bl.Ini();

            stackPrincipal.SizeChanged += StackPrincipal_SizeChanged;

            scrollPrincipal.SizeChanged += ScrollPrincipal_SizeChanged;

            // Cargar is async void and is not awaited, so the constructor returns before the
            // record is loaded.
            Cargar();
        }

        private void ScrollPrincipal_SizeChanged(object sender, EventArgs e)
        {
            // Only writes the height to the console; no layout depends on it.
            Console.WriteLine("ScrollPrincipal-Alto: " + scrollPrincipal.Height.ToString());
        }

        private void StackPrincipal_SizeChanged(object sender, EventArgs e)
        {
            Console.WriteLine("StackPrincipal-Alto: " + stackPrincipal.Height.ToString());
        }

        // Control de fotos
        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            // Esto es necesario porque en el Constructor no esta todavia el StackDeAbajo calculado
            stackDeAbajo.HeightRequest = 50;

            // Forces the page to lay out again with the new height of the bottom stack.
            ForceLayout();

            // Raised by the shared business object when an image is uploaded, for example from the
            // photo page, and its value becomes FirmaOFotoHay.
            bl.AlDistribucionSubirImagen += (_o) =>
            {
                vm.FirmaOFotoHay = _o;
            };
        }
        // Fin Control de fotos

        private async void Cargar()
        {
            // Ocupado is false during the load and set true only at the very end of this method,
            // after both searches.
            vm.Ocupado = false;

            // r.Ok decides whether the record is shown; on failure only its message is set and the
            // grouped search below still runs.
            var r = await bl.DistribucionBuscar(vm.Id);

            if (r.Ok)
            {
                vm.Dis = r.Value;

                // Picks title and address heading from the transit type; a value outside these
                // four cases leaves both unchanged.
                switch (vm.Dis.Transito)
                {
                    case DistribucionTipoEn.Envio:
                        vm.Titulo = string.Format("Envio (Recogida): {0} /  {1}", vm.Dis.Albaran, vm.Dis.ArticuloCodigo);
                        vm.DireccionTitulo = "DIRECCIÓN DE RECOGIDA";
                         break;
                    case DistribucionTipoEn.Envio_Entrega:
                        vm.Titulo = string.Format("Envio (Entrega): {0} /  {1}", vm.Dis.Albaran, vm.Dis.ArticuloCodigo);
                        vm.DireccionTitulo = "DIRECCIÓN DE ENTREGA";
                        break;
                    case DistribucionTipoEn.Recogida:
                        vm.Titulo = string.Format("Recogida (Recogida): {0} / {1}", vm.Dis.Albaran, vm.Dis.ArticuloCodigo);
                        vm.DireccionTitulo = "DIRECCIÓN DE RECOGIDA";
                        break;
                    case DistribucionTipoEn.Recogida_Entrega:
                        vm.Titulo = string.Format("Recogida (Entrega): {0} / {1}", vm.Dis.Albaran, vm.Dis.ArticuloCodigo);
                        vm.DireccionTitulo = "DIRECCIÓN DE ENTREGA";
                        break;
                }

                // Controles Activos
                ControlesActivos();

                // These view-model calls come after Dis is set, since both work from the loaded
                // record.
                vm.DireccionSimplificar();

                vm.HorasMinutosLeer();

                // Leer Dirección
                if (Settings.DireccionLeer)
                {
                    // Speech errors are ignored so a device without text-to-speech still finishes
                    // loading.
                    try
                    {
                        await TextToSpeech.SpeakAsync(vm.DireccionCompleta.ToLower());
                    }
                    catch (Exception) { }
                }               
            }
            else
            {
                vm.Mensaje = r.Message;
            }

            // Runs whether or not the main search succeeded.
            DistribucionesResultVO r2 = await bl.DistribucionesAgrupadosListado(vm.Id);

            if (r2.Ok)
            {
                distribucionesAgrupadas = new List<DistribucionVO>(r2.Value);

                // The list may include the current record; removing it leaves only the others, so
                // 3 results including this Id give a count of 2.
                distribucionesAgrupadas = distribucionesAgrupadas.FindAll(m => m.Id != vm.Id);

                vm.EnviosAgrupadosPorDireccion = distribucionesAgrupadas.Count;

                // Leer número de envios Agrupados  
                if(vm.EnviosAgrupadosPorDireccion > 0 && Settings.DireccionLeer)
                {
                    try
                    {
                        // Read aloud only when at least one other record shares the address and
                        // address reading is enabled.
                        await TextToSpeech.SpeakAsync("atención. existen " + vm.EnviosAgrupadosPorDireccion.ToString() + " servicios en la misma dirección");
                    }
                    catch (Exception) { }
                }
            }

            vm.Ocupado = true;
        }

        /// <summary>
        /// Sets the three button flags from the record's state: in-progress and any incident state
        /// enable finish and incident; completed states enable only recover; any other state
        /// enables only finish.
        /// </summary>
        private void ControlesActivos()
        {
            if (vm.Dis.Estado == EstadoPropioEn.REPARTIENDO
                || vm.Dis.Estado == EstadoPropioEn.RETORNANDO
                || vm.Dis.Estado == EstadoPropioEn.ENTREGANDO)
            {
                vm.FinalizarActivo = true;
                vm.RecuperarActivo = false;
                vm.IncidenciaActivo = true;

            }
            else if (vm.Dis.Estado == EstadoPropioEn.COMPLETADO
                || vm.Dis.Estado == EstadoPropioEn.COMPLETADO_RETORNO)
            {
                vm.FinalizarActivo = false;
                vm.RecuperarActivo = true;
                vm.IncidenciaActivo = false;
            }
            else if (vm.Dis.Estado == EstadoPropioEn.INCIDENCIA
                || vm.Dis.Estado == EstadoPropioEn.INCIDENCIA_ANULADA
                || vm.Dis.Estado == EstadoPropioEn.INCIDENCIA_CANCELADA
                || vm.Dis.Estado == EstadoPropioEn.INCIDENCIA_DESTRUIDA
                || vm.Dis.Estado == EstadoPropioEn.INCIDENCIA_DEVUELTA
                || vm.Dis.Estado == EstadoPropioEn.INCIDENCIA_ERROR
                || vm.Dis.Estado == EstadoPropioEn.INCIDENCIA_NO_COMPLETADA
                || vm.Dis.Estado == EstadoPropioEn.INCIDENCIA_OTROS
                || vm.Dis.Estado == EstadoPropioEn.INCIDENCIA_RECHAZADO
                || vm.Dis.Estado == EstadoPropioEn.INCIDENCIA_SUSTITUIDA)
            {
                vm.FinalizarActivo = true;
                vm.RecuperarActivo = false;
                vm.IncidenciaActivo = true;
            }
            else
            {
                vm.FinalizarActivo = true;
                vm.RecuperarActivo = false;
                vm.IncidenciaActivo = false;
            }
        }

        /// <summary>
        /// Requires a signature or an uploaded photo, asks the user to confirm grouped records if
        /// not all are marked, then saves the main and the marked grouped records in one call,
        /// uploads the signature for all of them and refreshes them locally.
        /// </summary>
        private async void FinalizarTodoButton2_Clicked(object sender, EventArgs e)
        {
            if (guardando) return;
            else guardando = true;

            vm.Ocupado = false;
            vm.Mensaje = string.Empty;
            // Puts the hours and minutes from the form back onto the record before it is copied
            // below.
            vm.HorasMinutosPoner();

            // The signature is captured as PNG; a null stream is treated as no signature.
            var firma = await FirmaPAD.GetImageStreamAsync(SignaturePad.Forms.SignatureImageFormat.Png, Color.Black, Color.White, 1f, true, true);

            // With neither a signature nor a photo the finish stops here and the flag is cleared.
            if (!vm.FirmaOFotoHay && firma == null)
            {
                vm.Mensaje = "¡Firma o Foto Obligatorio!";
                guardando = false;
                return;
            }

            // Holds the last step reached, so the catch message names where an exception happened.
            var pasoSinError = string.Empty;

            try
            {
                if (vm.EnviosAgrupadosPorDireccion > 0)
                {
                    // Compares how many grouped records are marked with how many exist; for
                    // example 2 marked out of 3 opens the selection dialog, while 3 out of 3 skips
                    // it.
                    var dAgrupados = distribucionesAgrupadas.FindAll(m => m.Agrupado).Count;

                    if (dAgrupados != vm.EnviosAgrupadosPorDireccion)
                    {

                        var copiaDistAgrup = new ObservableCollection<DistribucionVO>();

                        foreach (var dA in distribucionesAgrupadas) copiaDistAgrup.Add(dA);

                        // The dialog receives a copy of the list; the loop below selects records
                        // by the Agrupado flag of the items in distribucionesAgrupadas.
                        var distAgrup = new DistribucionesAgrupadasPage(copiaDistAgrup, true);

                        await FactApp2.Herramientas.DialogUtil.ShowPageAsDialog(Navigation, distAgrup);

                        // Leaving the dialog without accepting cancels the whole finish before
                        // anything is sent.
                        if (!distAgrup.AceptaAgrupadas)
                        {
                            guardando = false;
                            return;
                        }

                        pasoSinError = "Seleccion de distribuciones agrupadas";
                    }
                }

                // Finalizar distribucion actual
                UserDialogs.Instance.ShowLoading("Finalizando servicio...");

                // Forzar a que la fecha sea la misma
                DateTime fechaGeneral = DateTime.Now;

                // Rellenar GpsInfo
                DistribucionGpsVO gpsInfo = await DeviceDAL.GpsDistriInfo();

                // Both lists are filled in the same order, main record first, then each marked
                // grouped record; the second list is what the signature upload receives.
                List<DistribucionVO> distribucionesAGuardar = new List<DistribucionVO>();
                List<DistribucionReducidaVO> distribucionesArchivos = new List<DistribucionReducidaVO>();

                // Primero la distribución original
                DistribucionVO objDis = new DistribucionVO();
                objDis.Id = vm.Dis.Id;
                objDis.Fecha = vm.Dis.Fecha;
                objDis.FechaDistribucion = vm.Dis.FechaDistribucion;
                objDis.GeolocalizacionFecha = vm.Dis.GeolocalizacionFecha;
                objDis.Albaran = vm.Dis.Albaran;
                objDis.Transito = vm.Dis.Transito;
                objDis.EstadoFecha = fechaGeneral;
                objDis.EstadoDetalle = "Distribución finalizada";
                objDis.UsuarioCodigo = Settings.UsuarioCodigo;
                // Marks the record the others refer to; grouped records get false and this
                // delivery note number as their reference.
                objDis.SoyReferencia = true;
                objDis.MensajeroObservaciones = vm.Dis.MensajeroObservaciones;
                objDis.DniRecepcion = vm.Dis.DniRecepcion;
                objDis.NombreRecepcion = vm.Dis.NombreRecepcion;
                objDis.MensajeroCodigo = Settings.UsuarioCodigo;

                objDis.Altitud = gpsInfo.Altitud;
                objDis.Latitud = gpsInfo.Latitud;
                objDis.Longitud = gpsInfo.Longitud;

                objDis.Modificado = fechaGeneral;

                // Envio and Recogida finish as COMPLETADO_RETORNO, Envio_Entrega and
                // Recogida_Entrega as COMPLETADO; any other transit leaves Estado unset.
                switch (vm.Dis.Transito)
                {
                    case DistribucionTipoEn.Envio:
                        objDis.Estado = EstadoPropioEn.COMPLETADO_RETORNO;
                        break;
                    case DistribucionTipoEn.Envio_Entrega:
                        objDis.Estado = EstadoPropioEn.COMPLETADO;
                        break;
                    case DistribucionTipoEn.Recogida:
                        objDis.Estado = EstadoPropioEn.COMPLETADO_RETORNO;
                        break;
                    case DistribucionTipoEn.Recogida_Entrega:
                        objDis.Estado = EstadoPropioEn.COMPLETADO;
                        break;
                }

                distribucionesAGuardar.Add(objDis);

                // Añado la distribución original
                distribucionesArchivos.Add(new DistribucionReducidaVO() { Id = vm.Dis.Id, Albaran = vm.Dis.Albaran, Transito = vm.Dis.Transito });
                
                pasoSinError = "Cargar de la distribución principal";

                // Segundo las distribuciones agrupadas en el mismo orden para el Archivo
                foreach (var dI in distribucionesAgrupadas.FindAll(m => m.Agrupado))
                {
                    DistribucionVO objDisA = new DistribucionVO();
                    // Each grouped record takes its own Id, delivery note and transit, while
                    // dates, GPS position and receiver details are copied from the main record.
                    objDisA.Id = dI.Id;
                    // El original se queda con la fecha del Forms
                    objDisA.Fecha = vm.Dis.Fecha;
                    objDisA.FechaDistribucion = vm.Dis.FechaDistribucion;
                    objDisA.GeolocalizacionFecha = vm.Dis.GeolocalizacionFecha;
                    objDisA.Albaran = dI.Albaran;
                    objDisA.Transito = dI.Transito;
                    objDisA.EstadoFecha = objDis.EstadoFecha;
                    objDisA.EstadoDetalle = objDis.EstadoDetalle;
                    objDisA.UsuarioCodigo = Settings.UsuarioCodigo;

                    objDisA.Altitud = objDis.Altitud;
                    objDisA.Latitud = objDis.Latitud;
                    objDisA.Longitud = objDis.Longitud;

                    objDisA.SoyReferencia = false;
                    objDisA.Agrupado = true;
                    objDisA.AlbaranDeReferencia = objDis.Albaran;

                    objDisA.MensajeroObservaciones = objDis.MensajeroObservaciones;
                    objDisA.DniRecepcion = objDis.DniRecepcion;
                    objDisA.NombreRecepcion = objDis.NombreRecepcion;
                    objDisA.MensajeroCodigo = objDis.MensajeroCodigo;

                    // Añado esto para controlar entre el estado tras el finalizar y el recarga de la url
                    objDisA.Modificado = fechaGeneral;

                    // Same transit-to-state mapping as for the main record, applied to the grouped
                    // record's own transit.
                    switch (dI.Transito)
                    {
                        case DistribucionTipoEn.Envio:
                            objDisA.Estado = EstadoPropioEn.COMPLETADO_RETORNO;
                            break;
                        case DistribucionTipoEn.Envio_Entrega:
                            objDisA.Estado = EstadoPropioEn.COMPLETADO;
                            break;
                        case DistribucionTipoEn.Recogida:
                            objDisA.Estado = EstadoPropioEn.COMPLETADO_RETORNO;
                            break;
                        case DistribucionTipoEn.Recogida_Entrega:
                            objDisA.Estado = EstadoPropioEn.COMPLETADO;
                            break;
                    }

                    distribucionesAGuardar.Add(objDisA);

                    // Añado la distribución agrupada
                    distribucionesArchivos.Add(new DistribucionReducidaVO() { Id = dI.Id, Albaran = dI.Albaran, Transito = dI.Transito });
                }

                pasoSinError = "Cargar de las distribuciones agrupadas";

                // All records are sent together; nothing is uploaded or refreshed unless this call
                // returns Ok.
                var res1 = await bl.DistribucionFinalizarCompleta(firma, distribucionesAGuardar, false);

                if (res1.Ok)
                {
                    pasoSinError = "DistribucionFinalizarCompleta OK";

                    // The image upload runs only when a signature exists; with only a photo this
                    // step is skipped.
                    if (firma != null)
                    {
                        var res2 = await bl.DistribucionSubirImagen(firma, distribucionesArchivos, true);

                        // A failed upload shows its message and stays on the page, with the
                        // records already sent by the call above.
                        if (!res2.Ok)
                        {
                            UserDialogs.Instance.HideLoading();
                            vm.Mensaje = res2.Message;
                            guardando = false;
                            return;
                        }

                        pasoSinError = "DistribucionSubirImagen OK";
                    }

                    UserDialogs.Instance.HideLoading();

                    // The success message of the save is shown, not the upload message.
                    vm.Mensaje = res1.Message;

                    vm.Ocupado = true;

                    // Es aqui donde pongo el código para recargar todo
                    for (int i = 0; i < distribucionesAGuardar.Count; i++)
                    {
                        // Each saved record is searched again by Id and stored locally through
                        // DistribucionGrabar, main record first.
                        var resD = await bl.DistribucionBuscar(distribucionesAGuardar[i].Id);

                        bl.DistribucionGrabar(resD.Value);
                    }

                    pasoSinError = "Refrescar las distribuciones locales OK";

                    // Leaves the page once the local copies are refreshed.
                    await Navigation.PopAsync();

                    guardando = false;
                }
                else
                {
                    UserDialogs.Instance.HideLoading();

                    vm.Mensaje = res1.Message;
                    guardando = false;
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();

                // The message joins the last step reached with the exception text, for example
                // "Error general - Paso(DistribucionFinalizarCompleta OK): ...".
                vm.Mensaje = "Error general - Paso(" + pasoSinError + "): " + ex.Message;

                guardando = false;
            }
        }

        /// <summary>
        /// Opens the incident page for the current record; when it raises AlAceptar, the chosen
        /// state, date and detail are copied onto the record and that page is closed.
        /// </summary>
        private async void IncidenciaButton_Clicked(object sender, EventArgs e)
        {
            vm.Ocupado = false;
            vm.Mensaje = string.Empty;
            vm.HorasMinutosPoner();

            var incidenciaPage = new DistribucionIncidenciaPage(vm.Dis);
            
            // The handler runs on the incident page's accept, not when this method returns.
            incidenciaPage.AlAceptar += async (_o) =>
            {
                vm.Dis.Estado = _o.Estado;
                vm.Dis.EstadoFecha = _o.EstadoFecha;
                vm.Dis.EstadoDetalle = _o.EstadoDetalle;
                // EstadoEnLetras is not notified with Estado; setting Dis again refreshes the shown state.
                vm.Dis = vm.Dis;

                await Navigation.PopAsync();
            };
            
            await Navigation.PushAsync(incidenciaPage);
        }
        
        /// <summary>
        /// Reopens a finished record by sending a new in-progress state with the current GPS
        /// position; completed states are refused with an alert first.
        /// </summary>
        private async void DesFinalizarButton_Clicked(object sender, EventArgs e)
        {
            if (vm.Dis.Estado == EstadoPropioEn.COMPLETADO
                || vm.Dis.Estado == EstadoPropioEn.COMPLETADO_RETORNO)
            {
                await DisplayAlert("Recuperar", "La distribución no puede recuperarse.\nEl servicio ha sido COMPLETADO.", "Aceptar");
                return;
            }

            vm.Ocupado = false;
            vm.Mensaje = string.Empty;
            vm.HorasMinutosPoner();

            // Estado a Recogido
            EstadoVO estadoVO = new EstadoVO();
            estadoVO.Id = vm.Dis.Id;
            estadoVO.Numero = vm.Dis.Albaran;
            estadoVO.Transito = vm.Dis.Transito;

            // Envio and Recogida go back to RETORNANDO, Envio_Entrega and Recogida_Entrega to
            // REPARTIENDO; any other transit leaves Estado unset.
            switch (vm.Dis.Transito)
            {
                case DistribucionTipoEn.Envio:
                    estadoVO.Estado = EstadoPropioEn.RETORNANDO;
                    break;
                case DistribucionTipoEn.Envio_Entrega:
                    estadoVO.Estado = EstadoPropioEn.REPARTIENDO;
                    break;
                case DistribucionTipoEn.Recogida:
                    estadoVO.Estado = EstadoPropioEn.RETORNANDO;
                    break;
                case DistribucionTipoEn.Recogida_Entrega:
                    estadoVO.Estado = EstadoPropioEn.REPARTIENDO;
                    break;
            }

            estadoVO.EstadoFecha = DateTime.Now;
            estadoVO.EstadoDetalle = "Distribución recuperada";
            estadoVO.UsuarioCodigo = Settings.UsuarioCodigo;

            try
            {
                UserDialogs.Instance.ShowLoading("Recuperando servicio...");

                // Rellenar GpsInfo
                DistribucionGpsVO gpsInfo = await DeviceDAL.GpsDistriInfo();

                estadoVO.Altitud = gpsInfo.Altitud;
                estadoVO.Latitud = gpsInfo.Latitud;
                estadoVO.Longitud = gpsInfo.Longitud;

                // On failure only the message is set, and Ocupado and the button flags stay as
                // they were.
                var res = await bl.DistribucionActualizarEstado(estadoVO, false);

                if (!res.Ok)
                {
                    UserDialogs.Instance.HideLoading();

                    vm.Mensaje = res.Message;
                    return;
                }

                vm.Ocupado = true;

                // Same flags ControlesActivos gives an in-progress record.
                vm.FinalizarActivo = true;
                vm.IncidenciaActivo = true;
                vm.RecuperarActivo = false;

                UserDialogs.Instance.HideLoading();
            }
            catch (Exception ex)
            {
                // Any exception hides the loading dialog and shows its message.
                UserDialogs.Instance.HideLoading();
                vm.Mensaje = ex.Message;
            }
        }

        private async void TomarFotoButton_Clicked(object sender, EventArgs e)
        {
            // Passing the same business object lets an upload made there raise the event this page
            // subscribed to.
            var distFoto = new DistribucionFotoPage(vm.Dis, bl);

            await Navigation.PushAsync(distFoto);
        }

        private async void Agrupados_Clicked(object sender, EventArgs e)
        {
            // A copy is built on each tap, before the guard check.
            var copiaDistAgrup = new ObservableCollection<DistribucionVO>();

            foreach (var dA in distribucionesAgrupadas) copiaDistAgrup.Add(dA);

            if (!entrandoAgrupados) entrandoAgrupados = true;
            else return;

            // PushAsync completes once the page is shown, so the guard is released then and not
            // when the grouped page closes.
            await Navigation.PushAsync(new DistribucionesAgrupadasPage(copiaDistAgrup, false));

            entrandoAgrupados = false;
        }

        private void ButtonLlamar_Clicked(object sender, EventArgs e)
        {
            try
            {
                // The button's text is used as the number to dial; errors from the dialer are
                // caught and ignored.
                PhoneDialer.Open(((Button)sender).Text);
                return;
            }
            catch (ArgumentNullException anEx)
            {
                // Number was null or white space
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                // Phone Dialer is not supported on this device.
            }
            catch (Exception ex)
            {
                // Other error has occurred.
            }
        }

        private void ButtonNavegar_Clicked(object sender, EventArgs e)
        {
            try
            {
                // The button's text becomes the map query, with spaces turned into '+': "Calle
                // Mayor 5" becomes "geo:0,0?q=Calle+Mayor+5".
                var query = ((Button)sender).Text;

                query = query.Trim().Replace(" ", "+");

                Launcher.OpenAsync("geo:0,0?q=" + query);

            }
            catch (ArgumentNullException anEx)
            {
                // Address was null or white space
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                // Launcher is not supported on this device.
            }
            catch (Exception ex)
            {
                // Other error has occurred.
            }
        }
    }
}
