/*
 * Shows which server API version the app works with and where to download the matching app
 * package. ServidorInformacion fills the bindable texts from BLL.Sistema, and OpenBrowser opens a
 * link in the device's preferred browser.
 */
using System.Threading.Tasks;
using System;
using Uri = System.Uri;
using Xamarin.Essentials;
using Solsarex.FACT.App2.Negocio;

namespace Solsarex.FACT.App2.ViewModels
{
    public class VersionDescargaVM : BaseVM
    {
        string _informacion;
        string _version;
        string _descarga;
        string _archivo;
        string _descargaTexto;
        BLL bl;

        /// <summary>
        /// BLL.Ini must run here, before ServidorInformacion, because BLL's DAL fields stay null
        /// until it does.
        /// </summary>
        public VersionDescargaVM()
        {
            Titulo = "Versión / Descarga";
            
                bl = new BLL();
                bl.Ini();
        }

        /// <summary>
        /// Being async void, it cannot be awaited by callers. On failure only Mensaje changes, and
        /// the texts from any earlier run stay as they were.
        /// </summary>
        public async void ServidorInformacion()
        {
            var result = await bl.Sistema();
            if (!result.Ok)
            {
                Mensaje = result.Message;
                return;
            }
            Version = result.Value.FACTWebAPIVersion;
            // Dots are removed from the version, so "2.1.5" gives "factapp.215.apk". Version is
            // set first because this line reads it back through the property.
            Archivo = "factapp." + Version.Replace(".", "") + ".apk";
            Descarga = "http://telmedor.com/apk/produccion/" + Archivo;
            Informacion = " Esta App solo trabaja con la versión \r\n FACT Web Api: " + Version;
            DescargaTexto = "Descargar versión compatible: \r\n " + Archivo;
        }

        /// <summary>
        /// Any exception is swallowed, so the caller gets no sign that the page did not open.
        /// </summary>
        public async Task OpenBrowser(Uri uri)
        {
            try
            {
                await Browser.OpenAsync(uri, BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception)
            {
                // An unexpected error occurred. No browser may be installed on the device.
            }
        }

        public string Informacion
        {
            get { return _informacion; }
            set { _informacion = value; OnPropertyChanged(nameof(Informacion)); }
        }
        public string Version
        {
            get { return _version; }
            set { _version = value; OnPropertyChanged(nameof(Version)); }
        }
        public string Descarga
        {
            get { return _descarga; }
            set { _descarga = value; OnPropertyChanged(nameof(Descarga)); }
        }
        public string Archivo
        {
            get { return _archivo; }
            set { _archivo = value; OnPropertyChanged(nameof(Archivo)); }
        }
        public string DescargaTexto
        {
            get { return _descargaTexto; }
            set { _descargaTexto = value; OnPropertyChanged(nameof(DescargaTexto)); }
        }
    }
}
