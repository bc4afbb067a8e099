/*
 * Drives a control-point screen where parcels are read by barcode and the readings are listed per
 * client. Both scan commands push a ZXing scanner page with the same options. On a result they pop
 * the page on the main thread, store the text, raise AlLeer or AlLeerReferencia and play a beep,
 * so subscribers decide what to do with the code. The listing methods fetch readings for
 * ClienteCodigo through PuntoControlBLL, and PruebaDeLectura posts a fixed test reading with GPS
 * data and appends the returned summary. Activo2 is lowered while a listing loads and raised
 * afterwards.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Plugin.SimpleAudioPlayer;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Datos.Remoto;
using Solsarex.FACT.App2.Herramientas;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;


namespace Solsarex.FACT.App2.ViewModels
{
    public class PuntoControlPageVM : BaseVM
    {
        /// <summary>
        /// Business layer for reads and listings. It is created and initialised with Ini in the
        /// constructor, before the first listing call uses it.
        /// </summary>
        PuntoControlBLL bl;
        /// <summary>
        /// Raised with the decoded text after a ScannerCommand scan, once the scanner page has been
        /// popped.
        /// </summary>
        public event System.Action< string> AlLeer;
        /// <summary>
        /// Raised with the decoded text after a ScannerReferenciaCommand scan, once the scanner
        /// page has been popped.
        /// </summary>
        public event System.Action<string> AlLeerReferencia;

        public INavigation Navigation { get; set; }
        public ICommand ScannerCommand { get; set; }
        public ICommand ScannerReferenciaCommand { get; set; }
        public ICommand PruebaCommand { get; set; }
        public ICommand LeidosListadoCommand { get; set; }

        string _BarcodeText;
        /// <summary>
        /// The scan handlers write the backing field directly, so a scan changes this value without
        /// raising a BarcodeText change notification.
        /// </summary>
        public string BarcodeText
        {
            get { return _BarcodeText; }
            set
            {
                _BarcodeText = value;
                OnPropertyChanged("BarcodeText");
            }
        }

        
        /// <summary>
        /// conErrores picks both the title and which listing is loaded at start. ClienteCodigo is
        /// read from App.Core.Persona before bl is created. The listing is started without being
        /// awaited, so it carries on after the constructor returns. If the code is blank, nothing
        /// is loaded.
        /// </summary>
        public PuntoControlPageVM(INavigation navigation, bool conErrores=false)
        {
            this.Navigation = navigation;
            
            ScannerCommand = new Command(async () => await ScanCode());

            ScannerReferenciaCommand = new Command(async () => await ScanReference());
            PruebaCommand = new Command(async () => await PruebaDeLectura());
            LeidosListadoCommand = new Command(async () => await LeidosListado());
            // The 2000 ms value serves both as the pause between continuous scans and as the delay
            // before the first frame is analysed.
            Tiempo = 2000;
            Listado = new ObservableCollection<PunContVO>();
            Seleccion = new PunContVO();
            // These backing fields are set directly, so their starting values raise no change
            // notifications.
            _clienteCodigo = string.Empty;
            _cliente = "...";
            _total = "0/0";
            Activo2 = false;

            Titulo= conErrores ? "Puntos de control No Proces." : "Punto de Control";
            Mensaje=string.Empty;
            ClienteCodigo = App.Core.Persona.Codigo;

            bl = new PuntoControlBLL();
            bl.Ini();
            // The status choices come from the EstadoPropioEn enum, converted by
            // Tools.Enum2ListEnumVO and sorted by Nombre.
            _EstadoListado = new ObservableCollection<ItemVO>(Tools.Enum2ListEnumVO<EstadoPropioEn>()
                .OrderBy(m => m.Nombre));
            if (conErrores)
            {
                LeidosListadoConError();
                return;
            }
            LeidosListado();
        }

        async Task ScanCode()
        {
            // Both delays are read from Tiempo when the scan starts, so changing Tiempo beforehand
            // changes how long the camera waits.
            var options = new MobileBarcodeScanningOptions
            {
                DelayBetweenContinuousScans = Tiempo,
                InitialDelayBeforeAnalyzingFrames = Tiempo
            };
            options.PossibleFormats = new List<ZXing.BarcodeFormat>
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
                ZXing.BarcodeFormat.IMB
            };

            var zxingOverlay = new ZXingDefaultOverlay
            {
                ShowFlashButton = false,
                TopText = "0000000000",
                BottomText = "El escaneo es automático",
                Opacity = 0.75
            };
            // Making the overlay its own binding context lets bindings inside it read its own
            // TopText and BottomText.
            zxingOverlay.BindingContext = zxingOverlay;

            ZXingScannerPage page = new ZXingScannerPage(options, zxingOverlay)
            {
                Title = "Leer Código de Barra...",
                DefaultOverlayShowFlashButton = true
            };
            // Each result first stops analysis on the page. The pop, the event and the beep are
            // then queued onto the main thread.
            await Navigation.PushAsync(page);
            page.OnScanResult += (result) =>
            {
                // Stop scanning
                page.IsScanning = false;

                // Pop the page and show the result
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Navigation.PopAsync();

                    // The event fires only after PopAsync completes, so subscribers run with the
                    // scanner page already removed.
                    _BarcodeText = result.Text;
                    AlLeer?.Invoke(_BarcodeText);

                    ISimpleAudioPlayer player = CrossSimpleAudioPlayer.Current;
                    // The beep asset is loaded into the shared player again on every scan before
                    // it plays.
                    player.Load("supermercado_beep.mp3");
                    player.Play();

                });
                
            };
        }

        /// <summary>
        /// Same scanner setup as ScanCode. It differs only in the page title and in raising
        /// AlLeerReferencia instead of AlLeer.
        /// </summary>
        async Task ScanReference()
        {
            var options = new MobileBarcodeScanningOptions
            {
                DelayBetweenContinuousScans = Tiempo,
                InitialDelayBeforeAnalyzingFrames = Tiempo
            };
            options.PossibleFormats = new List<ZXing.BarcodeFormat>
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
                ZXing.BarcodeFormat.IMB
            };

            var zxingOverlay = new ZXingDefaultOverlay
            {
                ShowFlashButton = false,
                TopText = "0000000000",
                BottomText = "El escaneo es automático",
                Opacity = 0.75
            };
            zxingOverlay.BindingContext = zxingOverlay;

            ZXingScannerPage page = new ZXingScannerPage(options, zxingOverlay)
            {
                Title = "Leer Referencia 1...",
                DefaultOverlayShowFlashButton = true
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

                    ISimpleAudioPlayer player = CrossSimpleAudioPlayer.Current;
                    player.Load("supermercado_beep.mp3");
                    player.Play();

                });

            };
        }


        /// <summary>
        /// Clears Mensaje first so an earlier error does not remain on screen. It then sends a
        /// fixed reference reading for Settings.UsuarioCodigo.
        /// </summary>
        async Task PruebaDeLectura()
        {
            Mensaje = string.Empty;
            CodBarUsuVO cb = new CodBarUsuVO
            {
                CodigoBarra = "PRUEBA PC REFERENCIA 2",
                UsuarioCodigo = Settings.UsuarioCodigo,
                EsReferencia= true
            };
            // The coordinates from DeviceDAL are copied onto the reading before it is sent.
            DistribucionGpsVO gps=await DeviceDAL.GpsDistriInfo();
            cb.Altitud = gps.Altitud;
            cb.Latitud = gps.Latitud;
            cb.Longitud = gps.Longitud;

            PuntoControlClienteTotalResultVO rr = await bl.LecturaYPuntoControlClienteTotal(cb);
            if (!rr.Ok)
            {
                Mensaje = rr.Message;
                // On failure only the message and the counter change; the list and the client
                // fields are left as they were.
                Total=  "...";
            }
            else
            {
                // ClienteCodigo comes from the result, as Cliente does, and Activo2 follows it.
                ClienteCodigo = rr.Value.ClienteCodigo ?? "";
                Cliente = rr.Value.ClienteNombre ?? "";
                // For example, Leidos 3 and Bultos 10 display as "Leido: 3 de 10 bultos".
                Total = string.Format("Leido: {0} de {1} bultos", rr.Value.Leidos, rr.Value.Bultos);
                // Appends a single row instead of reloading the list. The row carries AlbaranNro,
                // the test barcode and the Bultos count from the result.
                Listado.Add(new PunContVO
                {
                    Albaran = rr.Value.AlbaranNro,
                    CodigoBarra = cb.CodigoBarra,
                    Bulto = rr.Value.Bultos
                });
                if (!(string.IsNullOrWhiteSpace(ClienteCodigo)))
                {
                    Activo2 = true;
                }
                else
                {
                    Activo2 = false;
                }

            }
        }
        /// <summary>
        /// A blank ClienteCodigo returns at once and leaves both Activo2 and the list untouched.
        /// Otherwise Activo2 is false during the request and set true afterwards, whether or not it
        /// succeeded. On failure the list stays empty and Total becomes "...". forzarDesconexion is
        /// passed through to the business layer.
        /// </summary>
        public async Task LeidosListado( bool? forzarDesconexion = false)
        {
            if (string.IsNullOrWhiteSpace(ClienteCodigo))return ;
            Activo2 = false;
            Listado.Clear();
            PunContesResultVO rr=await bl.PuntoControlLeidosListado(ClienteCodigo, forzarDesconexion.Value);
            if (!rr.Ok)
            {
                Listado.Clear();
                Total = "...";
            }
            else
            {
                // Items are added one by one into the existing collection, so bindings to Listado
                // keep the same instance.
                for (int i = 0; i < rr.Value.Count; i++)
                {
                    Listado.Add(rr.Value[i]);
                }
            }
            Activo2 = true;
        }
        /// <summary>
        /// Same flow as LeidosListado, but it fetches through PuntoControlLeidosListadoConError and
        /// has no disconnection flag. The constructor uses it when conErrores is true.
        /// </summary>
        public async Task LeidosListadoConError()
        {
            if (string.IsNullOrWhiteSpace(ClienteCodigo)) return;
            Activo2 = false;
            Listado.Clear();
            PunContesResultVO rr = await bl.PuntoControlLeidosListadoConError(ClienteCodigo);
            if (!rr.Ok)
            {
                Listado.Clear();
                Total = "...";
            }
            else
            {
                for (int i = 0; i < rr.Value.Count; i++)
                {
                    Listado.Add(rr.Value[i]);
                }
            }
            Activo2 = true;
        }
        int _tiempo;
        /// <summary>
        /// Scan delay in milliseconds, read by both scan methods when they build their options.
        /// </summary>
        public int Tiempo
        {
            get { return _tiempo; }
            set { _tiempo = value; OnPropertyChanged("Tiempo"); }
        }
        ObservableCollection<PunContVO> _listado;
        public ObservableCollection<PunContVO> Listado
        {
            get { return _listado; }
            set { _listado = value; OnPropertyChanged("Listado"); }
        }
        PunContVO _seleccion;
        public PunContVO Seleccion
        {
            get { return _seleccion; }
            set { _seleccion = value; OnPropertyChanged("Seleccion"); }
        }
        ItemVO _EstadoSeleccion;
        public ItemVO EstadoSeleccion
        {
            get { return _EstadoSeleccion; }
            set { _EstadoSeleccion = value; OnPropertyChanged("EstadoSeleccion"); }
        }
        ObservableCollection<ItemVO> _EstadoListado;
        public ObservableCollection<ItemVO> EstadoListado
        {
            get { return _EstadoListado; }
            set { _EstadoListado = value; OnPropertyChanged("EstadoListado"); }
        }

        string _cliente;
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; OnPropertyChanged("Cliente"); }
        }
        string _total;
        public string Total
        {
            get { return _total; }
            set { _total = value; OnPropertyChanged("Total"); }
        }
        string _clienteCodigo;
        public string ClienteCodigo
        {
            get { return _clienteCodigo; }
            set { _clienteCodigo = value; OnPropertyChanged("ClienteCodigo"); }
        }
        bool _activo2;
        /// <summary>
        /// False while a listing request runs and true once it ends. PruebaDeLectura sets it from
        /// whether ClienteCodigo is non-blank.
        /// </summary>
        public bool Activo2
        {
            get { return _activo2; }
            set { _activo2 = value; OnPropertyChanged("Activo2"); }
        }


    }
}
