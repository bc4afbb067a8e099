/*
 * Backs the distributions list page with a status filter built from the listing-type enum, a
 * refresh flag, a count and two scan commands. Each command pushes a ZXing scanner page. When a
 * code is read, scanning stops, the page is popped on the main thread, the text is stored and
 * passed to the matching event, and a beep plays. ScanCode first requires App.Core.HayServidor;
 * without it, ScanCode sends a fixed marker text through AlLeer and opens no camera. Both scans
 * push and pop pages through the Navigation given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Plugin.Settings;
using Plugin.SimpleAudioPlayer;
using Plugin.Settings.Abstractions;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Herramientas;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;

namespace Solsarex.FACT.App2.ViewModels
{
    class DistribucionesVM : BaseVM
    {
        /// <summary>
        /// AlLeer receives the text read by ScanCode, or the no-connection marker; AlLeerReferencia
        /// receives reads from ReferenciaScanCode.
        /// </summary>
        public event Action<string> AlLeer;
        public event Action<string> AlLeerReferencia;
        public INavigation Navigation { get; set; }
        public ICommand ScannerCommand { get; set; }
        public ICommand ScannerReferenciaCommand { get; set; }
        /// <summary>True while the scanner page is open, so the list page does not reload over the read's list on return.</summary>
        public bool Escaneando { get; set; }
        #region Ocutos

        string _BarcodeText;
        public string BarcodeText
        {
            get { return _BarcodeText; }
            set
            {
                _BarcodeText = value;
                OnPropertyChanged("BarcodeText");
            }
        }

        #endregion

        public DistribucionesVM(INavigation _navigation)
        {
            Navigation = _navigation;

            _refrescandoEsta = false;

            // EstadoSeleccion starts at the first listing type, so the enum must yield at least
            // one item.
            _EstadoListado = Tools.Enum2ListEnumVO<DistribucionListadoTiposEn>();
            EstadoSeleccion = _EstadoListado[0];
            Titulo = "Distribuciones";

            // The async lambdas make each command fire-and-forget, so the command neither waits
            // for the scan nor sees its exceptions.
            ScannerCommand = new Command(async () =>
            {

                await ScanCode();
            });
            ScannerReferenciaCommand = new Command(async () =>
            {

                await ReferenciaScanCode();
            });

            // "N/A" stays until a read overwrites the field.
            _BarcodeText = "N/A";
        }

        private bool _refrescandoEsta;

        public bool RefrescandoEsta
        {
            get { return _refrescandoEsta; }
            set
            {
                _refrescandoEsta = value;
                OnPropertyChanged("RefrescandoEsta");
            }
        }




        private ItemVO _EstadoSeleccion;

        public ItemVO EstadoSeleccion
        {
            get { return _EstadoSeleccion; }
            set
            {
                _EstadoSeleccion = value;
                OnPropertyChanged("EstadoSeleccion");
            }
        }

        private ObservableCollection<ItemVO> _EstadoListado;

        public ObservableCollection<ItemVO> EstadoListado
        {
            get { return _EstadoListado; }
            set
            {
                _EstadoListado = value;
                OnPropertyChanged("EstadoListado");
            }
        }
        private int _cantidad;

        public int Cantidad
        {
            get { return _cantidad; }
            set
            {
                _cantidad = value;
                OnPropertyChanged("Cantidad");
            }
        }



        /// <summary>
        /// Lectura barcode
        /// </summary>
        /// <returns></returns>
        async Task ScanCode()
        {
            // Without a server, AlLeer gets "---SIN CONEXION---" instead of a code, so subscribers
            // must tell this marker apart from a real read.
            if (!App.Core.HayServidor)
            {
                AlLeer?.Invoke("---SIN CONEXION---");
                return;

            }
            // Analysis starts 2000 ms after the camera opens and continuous reads are spaced 2000
            // ms apart, which limits repeated reads of the same code.
            var options = new MobileBarcodeScanningOptions
            {
                DelayBetweenContinuousScans = 2000,
                InitialDelayBeforeAnalyzingFrames = 2000,
                PossibleFormats = new List<ZXing.BarcodeFormat>
                {
                    ZXing.BarcodeFormat.AZTEC,
                    ZXing.BarcodeFormat.CODABAR,
                    ZXing.BarcodeFormat.CODE_39,
                    ZXing.BarcodeFormat.CODE_93,
                    ZXing.BarcodeFormat.CODE_128,
                    ZXing.BarcodeFormat.DATA_MATRIX,
                    ZXing.BarcodeFormat.EAN_8,
                    ZXing.BarcodeFormat.EAN_13,
                    ZXing.BarcodeFormat.ITF,
                    ZXing.BarcodeFormat.MAXICODE,
                    ZXing.BarcodeFormat.PDF_417,
                    ZXing.BarcodeFormat.QR_CODE,
                    ZXing.BarcodeFormat.RSS_14,
                    ZXing.BarcodeFormat.RSS_EXPANDED,
                    ZXing.BarcodeFormat.UPC_A,
                    ZXing.BarcodeFormat.UPC_E,
                    ZXing.BarcodeFormat.All_1D,
                    ZXing.BarcodeFormat.UPC_EAN_EXTENSION,
                    ZXing.BarcodeFormat.MSI,
                    ZXing.BarcodeFormat.PLESSEY,
                    ZXing.BarcodeFormat.IMB,
                }
            };


            var overlay = new ZXingDefaultOverlay
            {
                ShowFlashButton = false,
                TopText = "Coloca el código de barras frente al dispositivo",
                BottomText = "El escaneo es automático",
                Opacity = 0.75
            };
            overlay.BindingContext = overlay;


            var page = new ZXingScannerPage(options, overlay)
            {
                Title = "Escaneando...",
                DefaultOverlayShowFlashButton = true,
            };


            Escaneando = true;
            await Navigation.PushAsync(page);

            // The handler is attached after the page is pushed. A new page and handler are built
            // for every scan, so handlers do not pile up on one page.
            page.OnScanResult += (result) =>
            {

                // Scanning is switched off first so that later frames raise no more results while
                // the page closes; otherwise the page could be popped twice and the event raised
                // again.
                page.IsScanning = false;

                // Navigation and the event are moved to the main thread because the page changes
                // must run there.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Navigation.PopAsync();
                    // The field is written directly, so BarcodeText bindings are not notified; the
                    // value reaches listeners only through the event.
                    _BarcodeText = result.Text;

                    if (AlLeer != null)
                        AlLeer.Invoke(_BarcodeText);

                    //reproducir beep uno
                    var audioPlayer = CrossSimpleAudioPlayer.Current;
                    // The sound is loaded again on every read and plays after the subscriber has
                    // returned.
                    audioPlayer.Load("supermercado_beep.mp3");
                    audioPlayer.Play();

                });
            };

        }

        /// <summary>
        /// Same flow as ScanCode, with reference-specific overlay text and AlLeerReferencia as the
        /// receiver, but it opens the camera without checking App.Core.HayServidor.
        /// </summary>
        async Task ReferenciaScanCode()
        {
            var options = new MobileBarcodeScanningOptions
            {
                DelayBetweenContinuousScans = 2000,
                InitialDelayBeforeAnalyzingFrames = 2000,
                PossibleFormats = new List<ZXing.BarcodeFormat>
                {
                    ZXing.BarcodeFormat.AZTEC,
                    ZXing.BarcodeFormat.CODABAR,
                    ZXing.BarcodeFormat.CODE_39,
                    ZXing.BarcodeFormat.CODE_93,
                    ZXing.BarcodeFormat.CODE_128,
                    ZXing.BarcodeFormat.DATA_MATRIX,
                    ZXing.BarcodeFormat.EAN_8,
                    ZXing.BarcodeFormat.EAN_13,
                    ZXing.BarcodeFormat.ITF,
                    ZXing.BarcodeFormat.MAXICODE,
                    ZXing.BarcodeFormat.PDF_417,
                    ZXing.BarcodeFormat.QR_CODE,
                    ZXing.BarcodeFormat.RSS_14,
                    ZXing.BarcodeFormat.RSS_EXPANDED,
                    ZXing.BarcodeFormat.UPC_A,
                    ZXing.BarcodeFormat.UPC_E,
                    ZXing.BarcodeFormat.All_1D,
                    ZXing.BarcodeFormat.UPC_EAN_EXTENSION,
                    ZXing.BarcodeFormat.MSI,
                    ZXing.BarcodeFormat.PLESSEY,
                    ZXing.BarcodeFormat.IMB,
                }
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


            Escaneando = true;
            await Navigation.PushAsync(page);

            page.OnScanResult += (result) =>
            {

                page.IsScanning = false;

                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Navigation.PopAsync();
                    _BarcodeText = result.Text;

                    // Reads from this scanner go only to AlLeerReferencia, never to AlLeer.
                    if (AlLeerReferencia != null)
                        AlLeerReferencia.Invoke(_BarcodeText);
                    //reproducir beep uno
                    var audioPlayer = CrossSimpleAudioPlayer.Current;
                    audioPlayer.Load("supermercado_beep.mp3");
                    audioPlayer.Play();

                });
            };

        }

    }
}
