/*
 * Holds the state of the detail screen for one distribution. This covers the distribution itself,
 * its formatted address, the wait time as hours and minutes, a count of shipments grouped by
 * address, a record Id, and flags that enable the screen's actions or record that a signature or
 * photo exists. Every setter raises a change notification under its property's name.
 * DireccionSimplificar builds DireccionCompleta from the address fields of the current Dis.
 */
using System;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Herramientas;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;
using ZXing.QrCode;

namespace Solsarex.FACT.App2.ViewModels
{
    class DistribucionVM : BaseVM
    {
        /// <summary>
        /// The fields are assigned directly, so no notifications fire here. A new screen starts
        /// with finish and incident enabled, recover disabled, zero wait time and Id 0.
        /// </summary>
        public DistribucionVM()
        {
            _dis = new DistribucionVO();
            _FinalizarActivo = true;
            _RecuperarActivo = false;
            _IncidenciaActivo = true;
            _horasEspera =0;
            _minutosEspera = 0;
            
            _Id = 0;
            _YaHayFirmaOFoto = false;

            _enviosAgrupadosPorDireccion = 0;

        }

        #region Variables ocultas


        private DistribucionVO _dis;

        public DistribucionVO Dis
        {
            get { return _dis; }
            set
            {
                _dis = value;
                OnPropertyChanged("Dis");
            }
        }

        private string _direccionCompleta;
        public string DireccionCompleta
        {
            get { return _direccionCompleta; }
            set {
                _direccionCompleta = value;
                OnPropertyChanged("DireccionCompleta");
            }
        }

        private int _minutosEspera;

        public int MinutosEspera
        {
            get { return _minutosEspera; }
            set {
                _minutosEspera = value;
                OnPropertyChanged("MinutosEspera");
            }
        }

        private int _enviosAgrupadosPorDireccion;

        public int EnviosAgrupadosPorDireccion
        {
            get { return _enviosAgrupadosPorDireccion; }
            set
            {
                _enviosAgrupadosPorDireccion = value;
                OnPropertyChanged("EnviosAgrupadosPorDireccion");
            }
        }

        private int _horasEspera;

        public int HorasEspera
        {
            get { return _horasEspera; }
            set {
                _horasEspera = value;
                OnPropertyChanged("HorasEspera");
            }
        }

        private bool _FinalizarActivo;

        public bool FinalizarActivo
        {
            get { return _FinalizarActivo; }
            set {
                _FinalizarActivo = value;
                OnPropertyChanged("FinalizarActivo");
            }
        }

        private bool _RecuperarActivo;

        public bool RecuperarActivo
        {
            get { return _RecuperarActivo; }
            set
            {
                _RecuperarActivo = value;
                OnPropertyChanged("RecuperarActivo");
            }
        }

        private bool _IncidenciaActivo;

        public bool IncidenciaActivo
        {
            get { return _IncidenciaActivo; }
            set
            {
                _IncidenciaActivo = value;
                OnPropertyChanged("IncidenciaActivo");
            }
        }

        private long _Id;

        public long Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                OnPropertyChanged("Id");
            }
        }

        /// <summary>
        /// Backing field for FirmaOFotoHay; notifications use the property's name, which differs
        /// from this field's name.
        /// </summary>
        private bool _YaHayFirmaOFoto;
        public bool FirmaOFotoHay
        {
            get { return _YaHayFirmaOFoto; }
            set
            {
                _YaHayFirmaOFoto = value;
                OnPropertyChanged("FirmaOFotoHay");
            }
        }

        #endregion

        string _DireccionTitulo;
        public string DireccionTitulo
        {
            get { return _DireccionTitulo; }
            set
            {
                _DireccionTitulo = value;
                OnPropertyChanged("DireccionTitulo");
            }
        }



        /// <summary>
        /// Compone la dirección completa
        /// </summary>
        public void DireccionSimplificar()
        {
            // Non-blank parts are joined in a fixed order, each followed by its separator. Via
            // "Calle", Direccion "Mayor", Numero "5", Poblacion "Sevilla" and CodigoPostal "41001"
            // give "Calle Mayor, 5, Sevilla, 41001". With a blank postal code the text ends in ",
            // ".
            string vCadenaFinal = string.Empty;
            if (!string.IsNullOrWhiteSpace(_dis.Via))
            { vCadenaFinal = vCadenaFinal + _dis.Via + " "; }
            if (!string.IsNullOrWhiteSpace(_dis.Direccion))
            { vCadenaFinal = vCadenaFinal + _dis.Direccion + ", "; }
            if (!string.IsNullOrWhiteSpace(_dis.Numero))
            { vCadenaFinal = vCadenaFinal + _dis.Numero + ", "; }
            if (!string.IsNullOrWhiteSpace(_dis.Piso))
            { vCadenaFinal = vCadenaFinal + _dis.Piso + ", "; }
            if (!string.IsNullOrWhiteSpace(_dis.Poblacion))
            { vCadenaFinal = vCadenaFinal + _dis.Poblacion + ", "; }
            if (!string.IsNullOrWhiteSpace(_dis.CodigoPostal))
            { vCadenaFinal = vCadenaFinal + _dis.CodigoPostal + ""; }

            // The view is notified once, through the property, after the whole text is built.
            DireccionCompleta = vCadenaFinal;


        }

        public void HorasMinutosLeer()
        {

        }

        public void HorasMinutosPoner()
        {
            // HorasEspera must be 0 to 23 and MinutosEspera 0 to 59, otherwise the DateTime
            // constructor throws ArgumentOutOfRangeException.
            var strFecha = new DateTime(1900, 1, 1, HorasEspera, MinutosEspera,0); ;
        }
    }
}
