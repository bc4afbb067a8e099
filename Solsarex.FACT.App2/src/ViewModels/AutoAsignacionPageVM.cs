/*
 * A view model for a page that reads barcodes with the ZXing scanner and assigns delivery notes to
 * the current user through DistribucionesBLL. ScanCode and ScanReferenceCode each check that a
 * server is reachable and push a scanner page. On the first result, each stops scanning, pops the
 * page, stores the text, raises AlLeer or AlLeerReferencia and plays a beep. PruebaDeLectura sends
 * a fixed barcode with the stored user code to the business layer. It adds the first returned item
 * to Listado unless an item with the same Albaran is already there, then refreshes Total.
 * Navigation comes from the constructor and must point at the page stack the scanner is pushed
 * onto.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Plugin.SimpleAudioPlayer;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.App2.Views;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;
using ZXing;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;

namespace Solsarex.FACT.App2.ViewModels
{
    public class AutoAsignacionPageVM : BaseVM
    {
        /// <summary>
        /// Raised with the text read by ScanCode, on the main thread, after the scanner page has
        /// been popped.
        /// </summary>
        public event Action<string> AlLeer;
        /// <summary>
        /// Raised with the text read by ScanReferenceCode, under the same conditions as AlLeer.
        /// </summary>
        public event Action<string> AlLeerReferencia;


        #region Comandos

        /// <summary>
        /// Used to push the scanner page and to pop it again when a code is read.
        /// </summary>
        public INavigation Navigation { get; set; }

        public ICommand ScannerCommand { get; set; }
        public ICommand ScannerReferenciaCommand { get; set; }

        public ICommand PruebaCommand { get; set; }

        public ICommand LeidosListadoCommand { get; set; }

        #endregion

        #region Bl

        private DistribucionesBLL bl;

        #endregion

        #region Propiedades

        /// <summary>
        /// The scan handlers write this backing field directly, so a scanned value does not raise
        /// PropertyChanged for BarcodeText.
        /// </summary>
        private string _BarcodeText;
        public string BarcodeText
        {
            get { return _BarcodeText; }
            set { _BarcodeText = value; OnPropertyChanged("BarcodeText"); }
        }

        /// <summary>
        /// Milliseconds used both as the delay before frames are analysed and as the delay between
        /// continuous scans; the constructor sets 2000, that is two seconds.
        /// </summary>
        public int Tiempo
        {
            get { return _tiempo; }
            set { _tiempo = value; OnPropertyChanged("Tiempo"); }
        }

        /// <summary>
        /// Items returned by the business layer, kept distinct by Albaran in PruebaDeLectura.
        /// </summary>
        public ObservableCollection<AlbVO> Listado
        {
            get { return _listado; }
            set { _listado = value; OnPropertyChanged("Listado"); }
        }

        public AlbVO Seleccion
        {
            get { return _seleccion; }
            set { _seleccion = value; OnPropertyChanged("Seleccion"); }
        }

        public string Albaran
        {
            get { return _albaran; }
            set { _albaran = value; OnPropertyChanged("Albaran"); }
        }

        public string Bultos
        {
            get { return _bultos; }
            set { _bultos = value; OnPropertyChanged("Bultos"); }
        }

        /// <summary>
        /// Shows "Leidos: n" with the count of Listado, or "..." after a failed assignment.
        /// </summary>
        public string Total
        {
            get { return _total; }
            set { _total = value; OnPropertyChanged("Total"); }
        }


        public bool Activo2
        {
            get { return _activo2; }
            set { _activo2 = value; OnPropertyChanged("Activo2"); }
        }
        #endregion

        #region Variables

        private int _tiempo;
        private ObservableCollection<AlbVO> _listado;
        private AlbVO _seleccion;
        private string _albaran;
        private string _bultos;
        private string _total;
        private bool _activo2;

        #endregion

        public AutoAsignacionPageVM(INavigation navigation)
        {
            Navigation = navigation;

            ScannerCommand = new Command(async () => await ScanCode());
            ScannerReferenciaCommand = new Command(async () => await ScanReferenceCode());

            PruebaCommand = new Command(async () => await PruebaDeLectura());

            LeidosListadoCommand = new Command(async () => await LeidosListado());

            //datos iniciales
            Tiempo = 2000;
            Listado = new ObservableCollection<AlbVO>();
            Seleccion = new AlbVO();
            // These fields are assigned directly, so no change notification is raised for them
            // during construction.
            _albaran = string.Empty;
            _bultos = string.Empty;
            _total = "Leidos: 0";
            Activo2 = false;

            Titulo = "Auto asignación";
            Mensaje = string.Empty;

            // The business layer is created and initialised here, before any command can use it.
            bl = new DistribucionesBLL();
            bl.Ini();
        }

        private async Task ScanCode()
        {
            // Without a server the scanner is not opened; only Mensaje is set.
            if (!App.Core.HayServidor)
            {
                Mensaje = "No hay conexión con el servidor para realizar la autoasignación del paquete.";
                return;
            }
            
            // Tiempo is read on every call, so a change to it applies from the next scan.
            var options = new MobileBarcodeScanningOptions
            {
                DelayBetweenContinuousScans = Tiempo,
                InitialDelayBeforeAnalyzingFrames = Tiempo,
            };

            

            // All_1D is listed together with the individual one-dimensional formats it covers.
            options.PossibleFormats = new List<BarcodeFormat>()
            {
                BarcodeFormat.AZTEC,
                BarcodeFormat.CODABAR,
                BarcodeFormat.CODE_39,
                BarcodeFormat.CODE_93,
                BarcodeFormat.CODE_128,
                BarcodeFormat.DATA_MATRIX,
                BarcodeFormat.EAN_8,
                BarcodeFormat.EAN_13,
                BarcodeFormat.ITF,
                BarcodeFormat.MAXICODE,
                BarcodeFormat.PDF_417,
                BarcodeFormat.QR_CODE,
                BarcodeFormat.RSS_14,
                BarcodeFormat.RSS_EXPANDED,
                BarcodeFormat.UPC_A,
                BarcodeFormat.UPC_E,
                BarcodeFormat.All_1D,
                BarcodeFormat.UPC_EAN_EXTENSION,
                BarcodeFormat.MSI,
                BarcodeFormat.PLESSEY,
                BarcodeFormat.IMB,
            };

            var overlay = new ZXingDefaultOverlay
            {
                ShowFlashButton = false,
                TopText = "Coloca el código de barras frente al dispositivo",
                BottomText = "El escaneo es automático",
                Opacity = 0.75
            };
            // The overlay is its own binding context, so bindings inside it resolve against its
            // own properties such as TopText and BottomText.
            overlay.BindingContext = overlay;


            var page = new ZXingScannerPage(options, overlay)
            {
                Title = "Escaneando...",
                DefaultOverlayShowFlashButton = true,
            };

            await Navigation.PushAsync(page);

            // IsScanning is set to false first so that later frames raise no further results while
            // the page is being popped. The navigation, the event and the sound are then run on
            // the main thread.
            page.OnScanResult += (result) =>
            {
                // Stop scanning
                page.IsScanning = false;

                // Pop the page and show the result
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // The scanner page is popped before subscribers are notified, so the event
                    // handlers run with the calling page on top again.
                    await Navigation.PopAsync();

                    _BarcodeText = result.Text;

                    AlLeer?.Invoke(_BarcodeText);

                    // The beep file is loaded into the shared player again on each read before it
                    // is played.
                    var player = CrossSimpleAudioPlayer.Current;
                    player.Load("supermercado_beep.mp3");
                    player.Play();
                });
            };
                
        }

        /// <summary>
        /// Follows the same steps as ScanCode; only the overlay text and the raised event
        /// (AlLeerReferencia) differ.
        /// </summary>
        private async Task ScanReferenceCode()
        {
            if (!App.Core.HayServidor)
            {
                Mensaje = "No hay conexión con el servidor para realizar la autoasignación del paquete.";
                return;
            }

            var options = new MobileBarcodeScanningOptions
            {
                DelayBetweenContinuousScans = Tiempo,
                InitialDelayBeforeAnalyzingFrames = Tiempo,
            };



            options.PossibleFormats = new List<BarcodeFormat>()
            {
                BarcodeFormat.AZTEC,
                BarcodeFormat.CODABAR,
                BarcodeFormat.CODE_39,
                BarcodeFormat.CODE_93,
                BarcodeFormat.CODE_128,
                BarcodeFormat.DATA_MATRIX,
                BarcodeFormat.EAN_8,
                BarcodeFormat.EAN_13,
                BarcodeFormat.ITF,
                BarcodeFormat.MAXICODE,
                BarcodeFormat.PDF_417,
                BarcodeFormat.QR_CODE,
                BarcodeFormat.RSS_14,
                BarcodeFormat.RSS_EXPANDED,
                BarcodeFormat.UPC_A,
                BarcodeFormat.UPC_E,
                BarcodeFormat.All_1D,
                BarcodeFormat.UPC_EAN_EXTENSION,
                BarcodeFormat.MSI,
                BarcodeFormat.PLESSEY,
                BarcodeFormat.IMB,
            };

            var overlay = new ZXingDefaultOverlay
            {
                ShowFlashButton = false,
                TopText = "Coloca el código de referencia frente al dispositivo",
                BottomText = "El escaneo es automático",
                Opacity = 0.75
            };
            overlay.BindingContext = overlay;


            var page = new ZXingScannerPage(options, overlay)
            {
                Title = "Escaneando...",
                DefaultOverlayShowFlashButton = true,
            };

            await Navigation.PushAsync(page);

            page.OnScanResult += (result) =>
            {
                // Stop scanning
                page.IsScanning = false;

                // Pop the page and show the result
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Navigation.PopAsync();

                    _BarcodeText = result.Text;


                    AlLeerReferencia?.Invoke(_BarcodeText);

                    var player = CrossSimpleAudioPlayer.Current;
                    player.Load("supermercado_beep.mp3");
                    player.Play();
                });
            };
        }

        /// <summary>
        /// Clears Mensaje, asks the business layer to assign a fixed barcode to the user, and
        /// records the returned delivery note.
        /// </summary>
        private async Task PruebaDeLectura()
        {
            Mensaje = string.Empty;

            var data = new CodBarUsuVO();
            data.CodigoBarra = "61337000334780011";
            // The user code comes from local settings, so it must have been stored before this
            // runs.
            data.UsuarioCodigo = Datos.Local.Settings.UsuarioCodigo;

            var r = await bl.DistribucionAsignarMensajero(data);

            // On failure the server message is shown and Total shows "..." instead of a count;
            // Listado is left unchanged.
            if (r.Ok == false)
            {
                Mensaje = r.Message;
                Total = "...";
                return;
            }

            // Only the first returned item is used. If its Albaran already appears in Listado,
            // nothing is added and Mensaje reports it instead.
            if (Listado.ToList().Find(x => x.Albaran == r.Value[0].Albaran) == null)
            {
                Listado.Add(r.Value[0]);
            }
            else
            {
                Mensaje = "Albarán ya leido y asignado";
            }

            // Recomputed in both branches; with two distinct notes read, Total becomes "Leidos:
            // 2".
            Total = $"Leidos: {Listado.Count}" ;
        }

        private async Task LeidosListado()
        {

        }
    }
}
