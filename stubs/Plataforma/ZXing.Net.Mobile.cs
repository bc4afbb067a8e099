// Stand-in for ZXing.Net.Mobile(.Forms): the scanner page takes the barcode that the `escanear` command gives; Result and BarcodeFormat are ZXing.Net's.
using System.Collections.Generic;
using Xamarin.Forms;
using ZXing.Mobile;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public int DelayBetweenContinuousScans { get; set; }
        public int InitialDelayBeforeAnalyzingFrames { get; set; }
        public List<BarcodeFormat> PossibleFormats { get; set; } = new List<BarcodeFormat>();
    }
}

namespace ZXing.Net.Mobile.Forms
{
    public delegate void ScanResultDelegate(Result result);

    public class ZXingDefaultOverlay : Grid
    {
        public bool ShowFlashButton { get; set; }
        public string TopText { get; set; }
        public string BottomText { get; set; }
    }

    public class ZXingScannerPage : ContentPage
    {
        public ZXingScannerPage(MobileBarcodeScanningOptions options = null, View customOverlay = null)
        {
            Options = options ?? new MobileBarcodeScanningOptions();
            Overlay = customOverlay;
        }

        public MobileBarcodeScanningOptions Options { get; }
        public View Overlay { get; }
        public bool DefaultOverlayShowFlashButton { get; set; }
        public bool IsScanning { get; set; } = true;
        public event ScanResultDelegate OnScanResult;

        /// <summary>
        /// The code arrives as text rather than from a camera; the Result gets no raw bytes or
        /// points, and the first requested format, else CODE_128.
        /// </summary>
        internal void Leer(string texto)
        {
            if (IsScanning)
                OnScanResult?.Invoke(new Result(texto, null, null, Options.PossibleFormats.Count > 0 ? Options.PossibleFormats[0] : BarcodeFormat.CODE_128));
        }
    }
}
