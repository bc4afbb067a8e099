/*
 * A Xamarin.Forms page that records scanned barcodes or references as control-point reads for the
 * signed-in user. Values come from the two entries or from the view model's AlLeer and
 * AlLeerReferencia events, and all of them reach CargarPorCodigoBarraOReferencia. That method
 * builds a CodBarUsuVO from the state chosen in the picker and the device's GPS position, and
 * sends it through PuntoControlBLL. It then shows the returned message, plays a success or error
 * sound and reloads the read list. Both vm and bl are created in the constructor because every
 * accepted read uses them.
 */
using System;
using System.Linq;
using Solsarex.FACT.App2.Convertidores;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Datos.Remoto;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.App2.ViewModels;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Solsarex.FACT.App2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PuntoControlPage : ContentPage
    {
        PuntoControlPageVM vm;
        PuntoControlBLL bl;
        public PuntoControlPage()
        {
            try
            {
                InitializeComponent();

                vm = new PuntoControlPageVM(Navigation,false);
                BindingContext = vm;

                bl = new PuntoControlBLL();
                bl.Ini();

                vm.AlLeer += new Action<string>(_CodigoBarra =>
                {
                    if (string.IsNullOrWhiteSpace(_CodigoBarra))
                        return;

                    CargarPorCodigoBarraOReferencia(_CodigoBarra,false);

                });

                vm.AlLeerReferencia += new Action<string>(_Referencia =>
                {
                    if (string.IsNullOrWhiteSpace(_Referencia))
                        return;

                    CargarPorCodigoBarraOReferencia(_Referencia, true);

                });

                // Preselects the state whose Id matches PC_APP_MENSAJERO. Find yields null when no
                // listed state has that Id.
                var _estadoEntrega = vm.EstadoListado.ToList().Find(x=> x.Id == (int)EstadoPropioEn.PC_APP_MENSAJERO);
                vm.EstadoSeleccion = _estadoEntrega;
            }
            catch
            {
            }

        }

        private async void CargarPorCodigoBarraOReferencia(string _CodigoBarra,bool esReferencia)
        {
            // The state is taken from the picker control itself. With nothing selected, the entry
            // that sent the value is cleared and the error sound plays without calling the
            // business layer.
            var _estadoSeleccionado = cbxEstados.SelectedItem as ItemVO;
            if (_estadoSeleccionado == null)
            {
                if (esReferencia) ReferenciaLeida.Text = string.Empty; else CodigoLeido.Text = string.Empty;
                App.ReproducirLecturaError();
                return;
            }

            // Ocupado stays true for the whole lookup, and the previous results are cleared before
            // the awaits.
            vm.Ocupado = true;
            vm.Listado.Clear();

            CodBarUsuVO _codBarUsuVO = new CodBarUsuVO();
            _codBarUsuVO.CodigoBarra = _CodigoBarra;
            _codBarUsuVO.UsuarioCodigo = Settings.UsuarioCodigo;
            _codBarUsuVO.EsReferencia = esReferencia;
            _codBarUsuVO.Fecha = DateTime.Now;
            _codBarUsuVO.ForzarAutoAsignacion = false;
            _codBarUsuVO.AsignarReparto = false;
            // The read is dropped above if no state is selected in the picker.
            _codBarUsuVO.EstadoPosible = _estadoSeleccionado.Id;

            // The GPS position is awaited before the business call so that the location travels
            // with the read.
            var _ubicacion = await DeviceDAL.GpsDistriInfo();

            _codBarUsuVO.Altitud = _ubicacion.Altitud;
            _codBarUsuVO.Latitud = _ubicacion.Latitud;
            _codBarUsuVO.Longitud = _ubicacion.Longitud;
            // CodigoCliente receives the user code, the same value as UsuarioCodigo.
            _codBarUsuVO.CodigoCliente = Settings.UsuarioCodigo;

            var vo = await bl.LecturaYPuntoControlClienteTotal(_codBarUsuVO);

            if (!vo.Ok)
            {
                vm.Mensaje = vo.Message;
                
                App.ReproducirLecturaError(); // Sonido para lectura errónea
            }
            else
            {

                vm.Mensaje = vo.Message;

                // Activo2 is set only after a successful read, from whether the view model's
                // ClienteCodigo is non-blank. A failed read leaves it as it was.
                if (!string.IsNullOrWhiteSpace(vm.ClienteCodigo))
                {
                    vm.Activo2 = true;
                }
                else
                {
                    vm.Activo2 = false;
                }

                App.ReproducirLecturaOk(); // Sonido para lectura correcta

            }

            // Only the entry that supplied the value is cleared, whether or not the read
            // succeeded. The resulting empty TextChanged returns at its first check.
            if (!esReferencia)
            {
                CodigoLeido.Text = string.Empty;
            }

            if (esReferencia)
            {
                ReferenciaLeida.Text = string.Empty;
            }

            vm.Ocupado = false;

            // The read list is reloaded after Ocupado is reset.
            await vm.LeidosListado(false);
        }

        // Listener del entry remoto
        private void CodigoLeido_TextChanged(object sender, TextChangedEventArgs e)
        {

            if (string.IsNullOrEmpty(e.NewTextValue))
                return;

            // A scanner ends its input with a line feed (code 10). For "ABC123\n", the last char
            // is 10, so "ABC123" is sent. For "ABC", the method waits for more text.
            var _ultimoCaracter = e.NewTextValue.Last();

            var _codigoCaracter = Convert.ToInt32(_ultimoCaracter);
              
            if (_codigoCaracter == 10)
            {

                // Every "\n" is removed, not only the trailing one, so text that is only line
                // feeds is ignored.
                if (string.IsNullOrWhiteSpace(e.NewTextValue.Replace("\n", "")))
                    return;

                // Es necesario eliminar el salto de la cadena para buscar por código de barras.
                string _CodigoBarra = e.NewTextValue.Replace("\n", "");
                CargarPorCodigoBarraOReferencia(_CodigoBarra,false);
            }

        }

        // Listener del entry remoto para buscar por referencia
        private void ReferenciaLeida_TextChanged(object sender, TextChangedEventArgs e)
        {

            if (string.IsNullOrEmpty(e.NewTextValue))
                return;

            var _ultimoCaracter = e.NewTextValue.Last();

            var _codigoCaracter = Convert.ToInt32(_ultimoCaracter);

            // Same scan-ending rule as the barcode entry, but the value is sent as a reference.
            if (_codigoCaracter == 10)
            {

                if (string.IsNullOrWhiteSpace(e.NewTextValue.Replace("\n", "")))
                    return;

                // Es necesario eliminar el salto de la cadena para buscar por referencia.
                string _Referencia = e.NewTextValue.Replace("\n", "");
                CargarPorCodigoBarraOReferencia(_Referencia,true);
            }

        }

        private void imgCombo_Clicked(object sender, EventArgs e)
        {
            // Tapping the image gives the state picker focus.
            cbxEstados.Focus();
        }
    }
}
