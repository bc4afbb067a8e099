/*
 * Holds the bindable state of one urban-service address screen: the address record, a one-line
 * address text, the wait time, titles, and which action buttons are enabled. Every setter stores
 * the value and raises OnPropertyChanged, even when the value is unchanged. Setting Dir recomputes
 * nothing. After loading an address, callers run DireccionSimplificar and HorasMinutosLeer, and
 * they run HorasMinutosPoner to copy the picker's time back into Dir.
 */
using System;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.ViewModels
{
    class UrbanoDireccionVM : BaseVM
    {
        /// <summary>
        /// Created in the constructor. DireccionSimplificar and HorasMinutosLeer dereference it
        /// without a null check.
        /// </summary>
        UrbanoDireccionVO _dir;
        string _direccionCompleta;
        int _minutosEspera;
        int _horasEspera;
        string _tituloDireccion;
        string _tituloHora;
        DateTime _tiempoEspera;
        TimeSpan _tiempoEsperaEnTime;
        string _horaInicioFin;
        bool _FinalizarActivo;
        bool _RecuperarActivo;
        bool _IncidenciaActivo;
        long _Id;
        bool _YaHayFirmaOFoto;

        /// <summary>
        /// Finalizar and Incidencia start enabled and Recuperar starts disabled. TiempoEspera
        /// starts at 1900-01-01 00:00, the same base date HorasMinutosPoner writes. TituloHora,
        /// DireccionCompleta and HoraInicioFin start null, and TiempoEsperaEnTime starts at zero.
        /// </summary>
        public UrbanoDireccionVM()
        {
            _dir               = new UrbanoDireccionVO();
            _FinalizarActivo   = true;
            _RecuperarActivo   = false;
            _IncidenciaActivo  = true;
            _tituloDireccion   = string.Empty;
            _tiempoEspera      = new DateTime(1900, 1, 1, 0, 0, 0);
            _horasEspera       = 0;
            _minutosEspera     = 0;
            _Id = 0;
            _YaHayFirmaOFoto   = false;
        }

        public UrbanoDireccionVO Dir
        {
            get { return _dir; }
            set { _dir = value; OnPropertyChanged(nameof(Dir)); }
        }

        /// <summary>
        /// Joins the address parts that are not blank into DireccionCompleta. For example, Via "A",
        /// Direccion "B", Numero "5", a blank Piso, Poblacion "C" and CodigoPostal "D" give "A B,
        /// 5, C, D".
        /// </summary>
        public void DireccionSimplificar() 
        {
            string Tx = string.Empty;
            // Via is followed by a space, and every later part except CodigoPostal by a comma and
            // a space. A blank CodigoPostal therefore leaves the text ending in ", ".
            if (!string.IsNullOrWhiteSpace(_dir.Via)) { Tx = Tx + _dir.Via + " "; }
            if (!string.IsNullOrWhiteSpace(_dir.Direccion)) { Tx = Tx + _dir.Direccion + ", "; }
            if (!string.IsNullOrWhiteSpace(_dir.Numero)) { Tx = Tx + _dir.Numero + ", "; }
            if (!string.IsNullOrWhiteSpace(_dir.Piso)) { Tx = Tx + _dir.Piso + ", "; }
            if (!string.IsNullOrWhiteSpace(_dir.Poblacion)) { Tx = Tx + _dir.Poblacion + ", "; }
            if (!string.IsNullOrWhiteSpace(_dir.CodigoPostal)) { Tx = Tx + _dir.CodigoPostal; }
            DireccionCompleta = Tx;
        }
        /// <summary>
        /// Reads only the hour and minute of Dir.TiempoEspera, dropping its date and seconds. For
        /// example, 1900-01-01 01:30 gives HorasEspera 1, MinutosEspera 30 and TiempoEsperaEnTime
        /// 01:30:00.
        /// </summary>
        public void HorasMinutosLeer()  
        {
            HorasEspera = _dir.TiempoEspera.Hour;
            MinutosEspera = _dir.TiempoEspera.Minute;
            TiempoEsperaEnTime = new TimeSpan(_dir.TiempoEspera.Hour, _dir.TiempoEspera.Minute,0);
        }
        /// <summary>
        /// Inverse of HorasMinutosLeer: writes the picker's hours and minutes back into
        /// Dir.TiempoEspera on 1900-01-01. TimeSpan.Hours is 0 to 23, so a span of a day or more
        /// loses its days.
        /// </summary>
        public void HorasMinutosPoner()
        {
            Dir.TiempoEspera = new DateTime(1900, 1, 1, _tiempoEsperaEnTime.Hours, _tiempoEsperaEnTime.Minutes, 0);
        }

        public string DireccionCompleta
        {
            get { return _direccionCompleta; }
            set { _direccionCompleta = value; OnPropertyChanged(nameof(DireccionCompleta)); }
        }
        public int MinutosEspera
        {
            get { return _minutosEspera; }
            set { _minutosEspera = value; OnPropertyChanged(nameof(MinutosEspera)); }
        }
        public int HorasEspera
        {
            get { return _horasEspera; }
            set { _horasEspera = value; OnPropertyChanged(nameof(HorasEspera)); }
        }

        public string TituloDireccion
        {
            get { return _tituloDireccion; }
            set { _tituloDireccion = value; OnPropertyChanged(nameof(TituloDireccion)); }
        }
        public string TituloHora
        {
            get { return _tituloHora; }
            set { _tituloHora = value; OnPropertyChanged(nameof(TituloHora)); }
        }
        /// <summary>
        /// This is separate from Dir.TiempoEspera: neither HorasMinutosLeer nor HorasMinutosPoner
        /// reads or writes it.
        /// </summary>
        public DateTime TiempoEspera
        {
            get { return _tiempoEspera; }
            set { _tiempoEspera = value; OnPropertyChanged(nameof(TiempoEspera)); }
        }
        public TimeSpan TiempoEsperaEnTime
        {
            get { return _tiempoEsperaEnTime; }
            set { _tiempoEsperaEnTime = value; OnPropertyChanged(nameof(TiempoEsperaEnTime)); }
        }
        public string HoraInicioFin
        {
            get { return _horaInicioFin; }
            set { _horaInicioFin = value; OnPropertyChanged(nameof(HoraInicioFin)); }
        }
        public bool FinalizarActivo
        {
            get { return _FinalizarActivo; }
            set { _FinalizarActivo = value; OnPropertyChanged(nameof(FinalizarActivo)); }
        }
        public bool RecuperarActivo
        {
            get { return _RecuperarActivo; }
            set { _RecuperarActivo = value; OnPropertyChanged(nameof(RecuperarActivo)); }
        }
        public bool IncidenciaActivo
        {
            get { return _IncidenciaActivo; }
            set { _IncidenciaActivo = value; OnPropertyChanged(nameof(IncidenciaActivo)); }
        }
        public long Id
        {
            get { return _Id; }
            set { _Id = value; OnPropertyChanged(nameof(Id)); }
        }
        /// <summary>
        /// Bindings use the name FirmaOFotoHay; the value is kept in _YaHayFirmaOFoto.
        /// </summary>
        public bool FirmaOFotoHay
        {
            get { return _YaHayFirmaOFoto; }
            set { _YaHayFirmaOFoto = value; OnPropertyChanged(nameof(FirmaOFotoHay)); }
        }
    }
}
