/*
 * Holds one CodigoBarra entry tied to an Albaran and a Bulto number, with a Fecha, a reported
 * state string and an Identificador. Further plain values cover the client code, three flags and
 * Decimal coordinates. Six properties notify listeners through OnPropertyChanged, while the
 * remaining auto-properties change without any notification.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class PunContVO : NotificationObject, ICloneable
    {
        #region Fields
        private String _codigobarra;
        private Int64 _albaran;
        private Int32 _bulto;
        private DateTime _fecha;
        private String _estadoReportado;
        private String _identificador;
        #endregion
        #region Constructors
        /// <summary>
        /// Fecha defaults to DateTime.MinValue, unlike the fixed early date used elsewhere.
        /// _identificador is left null, and the auto-properties keep 0, false or null.
        /// </summary>
        public PunContVO()
        {
            _codigobarra = String.Empty;
            _albaran = 0;
            _bulto = 0;
            _estadoReportado = String.Empty;
            _fecha = DateTime.MinValue;
        }

        /// <summary>
        /// Only the codigo, albaran, bulto, state and fecha fields are written, so Identificador
        /// stays null and every auto-property keeps its type default.
        /// </summary>
        public PunContVO(Int64 _Id, String _CodigoBarra, Int64 _Albaran, Int32 _Bulto, String _EstadoReportado, DateTime _Fecha)
        {
            _codigobarra = _CodigoBarra;
            _albaran = _Albaran;
            _bulto = _Bulto;
            _estadoReportado = _EstadoReportado;
            _fecha = _Fecha;
        }
        #endregion
        #region Properties
        public String CodigoBarra
        {
            get{ return _codigobarra; }
            set{ _codigobarra = value; OnPropertyChanged("CodigoBarra"); }
        }
        public Int64 Albaran
        {
            get{ return _albaran; }
            set{ _albaran = value; OnPropertyChanged("Albaran"); }
        }
        public Int32 Bulto
        {
            get{ return _bulto; }
            set{ _bulto = value; OnPropertyChanged("Bulto"); }
        }
        public DateTime Fecha
        {
            get{ return _fecha; }
            set{ _fecha = value; OnPropertyChanged("Fecha"); }
        }
        public String EstadoReportado
        {
            get { return _estadoReportado; }
            set { _estadoReportado = value; OnPropertyChanged("EstadoReportado"); }
        }
        public Int32 EstadoPosible { get; set; }
        public String Identificador
        {
            get{ return _identificador; }
            set{ _identificador = value; OnPropertyChanged("Identificador"); }
        }
        public String CodigoCliente { get; set; }
        public Boolean AsignarReparto { get; set; }
        public Boolean EsReferencia { get; set; }
        public Boolean ForzarAutoAsignacion { get; set; }
        /// <summary>
        /// The three coordinates are Decimal, so they keep exact decimal digits rather than binary
        /// floating-point rounding.
        /// </summary>
        public Decimal Altitud { get; set; }
        public Decimal Latitud { get; set; }
        public Decimal Longitud { get; set; }
        #endregion
        #region IClonable Members
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
