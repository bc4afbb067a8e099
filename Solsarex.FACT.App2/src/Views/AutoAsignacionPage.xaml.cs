/*
 * Drives a scanning screen that assigns delivery notes (albaranes) to the current user. Each
 * barcode or reference read, whether typed into an entry ending in a newline or raised by the view
 * model's read events, goes to CargarPorCodigoBarra. That method builds a read record with the
 * user code, the GPS position and the delivery checkbox, sends it to DistribucionesBLL, and
 * branches on the result's Ok flag and Procesados code. Accepted albaranes are added to the view
 * model list if not already there; rejections set a message and play the error sound. The view
 * model's Ocupado flag is raised while a read is processed.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Solsarex.FACT.WebApi2.VO;
using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.App2.Negocio;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FactApp2.Herramientas;
using System.Collections.ObjectModel;

namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AutoAsignacionPage : ContentPage
    {
        AutoAsignacionPageVM vm;

        /// <summary>
        /// Business layer object; Ini is called in the constructor before any read can use it.
        /// </summary>
        DistribucionesBLL bl;
        public AutoAsignacionPage()
        {
            InitializeComponent();
            vm = new AutoAsignacionPageVM(this.Navigation);
            this.BindingContext = vm;
            bl = new DistribucionesBLL();
            this.bl.Ini();
            // Both read events drop blank reads and pass albaran 0, the value used whenever no
            // albaran has been picked from the candidate dialog.
            vm.AlLeer += (_CodigoBarra) =>
            {
                if (String.IsNullOrWhiteSpace(_CodigoBarra))
                    return;

                CargarPorCodigoBarra(_CodigoBarra, false, 0);

                return;
            };

            vm.AlLeerReferencia += (_CodigoBarra) =>
            {
                if (String.IsNullOrWhiteSpace(_CodigoBarra))
                    return;

                CargarPorCodigoBarra(_CodigoBarra, true, 0);

                return;
            };

        }

        /// <summary>
        /// Sends one read to the server and updates the screen from the outcome. On failure,
        /// Procesados acts as a status code: 0 is a plain rejection, -1 offers a forced retry and
        /// -2 returns candidate albaranes to choose from. On success, 999 marks a pickup.
        /// </summary>
        async void CargarPorCodigoBarra(string codigoBarra, bool esReferencia, long albaran)
        {

            this.vm.Ocupado = true;
            try
            {
                CodBarUsuVO lectura = new CodBarUsuVO();
                
                lectura.CodigoBarra = codigoBarra;
                lectura.UsuarioCodigo = Datos.Local.Settings.UsuarioCodigo;
                lectura.EsReferencia = esReferencia;
                lectura.Albaran = albaran;
                lectura.AsignarReparto = chkEnReparto.IsChecked;
                // A first attempt is not forced; ForzarAsignacion sets this to true only after the
                // user confirms.
                lectura.ForzarAutoAsignacion = false;
                var gps = (await Solsarex.FACT.App2.Datos.Remoto.DeviceDAL.GpsDistriInfo());
                lectura.Altitud = gps.Altitud;
                lectura.Latitud = gps.Latitud;
                lectura.Longitud = gps.Longitud;
                var resultado = await this.bl.DistribucionAsignarMensajero(lectura);

                var rr = resultado;

                if (!rr.Ok)
                {
                    if (rr.Procesados == 0)
                    {
                        this.vm.Mensaje = "NO ASIGNADO!!!\n" + rr.Message + "\n(" + lectura.CodigoBarra + (lectura.EsReferencia ? " (Ref.) " : " (CB.)") + " )";
                        App.ReproducirLecturaError();
                        this.vm.Total = "";
                    }
                    if (rr.Procesados == -1)
                    {
                        var respreg = await this.DisplayAlert("Autoasignación", rr.Message + "\n¿Desea forzar la asignación del albarán?", "Forzar", "Cancelar");
                        if (respreg)
                        {
                            // The forced result replaces rr so the checks below report its outcome
                            // instead of the original rejection.
                            resultado = await ForzarAsignacion(lectura);
                            rr = resultado;
                        }
                    }
                    if (rr.Procesados == -2)
                    {
                        App.ReproducirLecturaError();
                        var candidatos = rr.Value;
                        ObservableCollection<AlbVO> albaranesCandidatos = new ObservableCollection<AlbVO>();
                        foreach (var item in candidatos)
                        {
                            albaranesCandidatos.Add(item);
                        }

                        // After the dialog closes, Acepta and AlbaranActual are read from this
                        // page to decide whether and how to retry.
                        var ret = new AutoAsignacionMultiReferenciasPage(albaranesCandidatos, true);

                        await DialogUtil.ShowPageAsDialog(this.Navigation, ret);

                        if (!ret.Acepta)
                        {
                            App.ReproducirLecturaError();
                            this.vm.Mensaje = "ASIGNACIÓN CANCELADA!!!\n( Lectura : " + lectura.CodigoBarra + (lectura.EsReferencia ? " (Ref.) " : " (CB.)") + " )";
                            this.vm.Ocupado = false;
                            return;
                        }

                        // Repeats the read as a reference tied to the chosen albaran, even when
                        // the original read was a plain barcode. The call is not awaited; the
                        // nested call raises and clears Ocupado itself, so this one returns
                        // without touching it.
                        CargarPorCodigoBarra(codigoBarra, true, ret.AlbaranActual.Albaran);

                        return;
                    }

                }

                if (rr.Ok)
                {
                    // Duplicate check by albaran number against the albaranes already read on this
                    // screen; only the first returned item is used.
                    var x = (from y in vm.Listado.ToList()
                             where y.Albaran == rr.Value[0].Albaran
                             select y).FirstOrDefault();

                    if (x == null)
                    {
                        App.ReproducirLecturaOk();
                        this.vm.Mensaje = string.Format("ASIGNADO!!!\nÚltimo albarán leido {0}: " + rr.Value[0].Albaran.ToString() + "\n(" + lectura.CodigoBarra + (lectura.EsReferencia ? " (Ref.) " : " (CB.)") + " )"
                                                       , rr.Procesados==999? "(Recogida)":""
                                                       );
                        // Example: Procesados 999 sets Expedicion to SI and puts (Recogida) in the
                        // message; any other success code gives NO and an empty suffix.
                        rr.Value[0].Expedicion = rr.Procesados == 999 ? "SI" : "NO";
                        this.vm.Listado.Add(rr.Value[0]);
                    }
                    else
                    {
                        App.ReproducirLecturaError();
                        this.vm.Mensaje = "NO ASIGNADO!!!\nEl albarán ya se encontraba asignado: " + rr.Value[0].Albaran.ToString() + "\n(" + lectura.CodigoBarra + (lectura.EsReferencia ? " (Ref.) " : " (CB.)") + " )"
                                                                                                 ;
                    }
                    // Total counts list entries, so a duplicate read leaves it unchanged.
                    this.vm.Total = "Leidos: " + this.vm.Listado.Count.ToString();

                }
                else
                {
                    App.ReproducirLecturaError();
                    this.vm.Mensaje = "NO ASIGNADO!!!\n" + rr.Message + "\n(" + lectura.CodigoBarra + (lectura.EsReferencia ? " (Ref.) " : " (CB.)") + " )";

                }




                // Only the entry that matches the read type is cleared; clearing fires TextChanged
                // with an empty value, which the handlers ignore.
                if (!esReferencia)
                    this.CodigoLeido.Text = string.Empty;

                if (esReferencia)
                    this.ReferenciaLeida.Text = string.Empty;

            }
            catch (Exception exc)
            {
                // Any exception from the GPS lookup or the server call becomes a message, and
                // Ocupado is still reset below.
                this.vm.Mensaje = "Error al intentar la autoasignación:\n"+exc.Message;
            }


            this.vm.Ocupado = false;
        }

        /// <summary>
        /// Repeats the same read with the force flag set; on exception it shows the error and
        /// returns null instead of throwing. The flag is set on the caller's object, so lectura
        /// stays marked as forced afterwards.
        /// </summary>
        async Task<AsignacionMensajeroListaResultVO> ForzarAsignacion(CodBarUsuVO lectura) {
            try
            {
                lectura.ForzarAutoAsignacion = true;
                return await this.bl.DistribucionAsignarMensajero(lectura);

            }
            catch (Exception exc)
            {
                this.vm.Mensaje = "Error al intentar la autoasignación:\n" + exc.Message;

                return null;
            }
        
        }

        /// <summary>
        /// Input is processed only once the text ends in a newline, with every newline removed.
        /// Example: "ABC123\n" is sent as ABC123, while "\n" alone is ignored.
        /// </summary>
        void CodigoLeido_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {

            if (string.IsNullOrEmpty(e.NewTextValue))
                return;
            if (e.NewTextValue.Last() == '\n')
            {
                if (string.IsNullOrWhiteSpace(e.NewTextValue.Replace("\n", "")))
                    return;

                var x = e.NewTextValue.Replace("\n", "");
                CargarPorCodigoBarra(x, false,0);
            }
        }

        /// <summary>
        /// Same handling as CodigoLeido_TextChanged, but the read is sent as a reference.
        /// </summary>
        private void ReferenciaLeida_TextChanged(object sender, TextChangedEventArgs e)
        {

            if (string.IsNullOrEmpty(e.NewTextValue))
                return;
            if (e.NewTextValue.Last() == '\n')
            {
                if (string.IsNullOrWhiteSpace(e.NewTextValue.Replace("\n", "")))
                    return;

                var x = e.NewTextValue.Replace("\n", "");
                CargarPorCodigoBarra(x, true,0);
            }
        }
    }
}
