/*
 * Summarises one AlbaranNro for a client: code, name, a Bultos count, a Leidos count, a reported
 * state string and a Fecha. Each setter notifies listeners by property name, and Clone makes a
 * shallow copy. No rule here ties Leidos to Bultos, so Leidos may exceed Bultos.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class PuntoControlClienteTotalVO : NotificationObject, ICloneable
    {
        #region Fields
        private Int64 _albaranNro;
        private String _clientecodigo;
        private String _clientenombre;
        private Int32 _bultos;
        private Int32 _leidos;
        private String _estadoReportado;
        private DateTime _fecha;
        #endregion
        #region Constructors
        /// <summary>
        /// The counts start at zero and Fecha at DateTime.MinValue, so a fresh object shows 0
        /// Leidos of 0 Bultos.
        /// </summary>
        public PuntoControlClienteTotalVO()
        {
            _clientecodigo = String.Empty;
            _clientenombre = String.Empty;
            _albaranNro = 0;
            _bultos = 0;
            _leidos = 0;
            _estadoReportado = String.Empty;
            _fecha = DateTime.MinValue;
        }

        /// <summary>
        /// The argument order differs from the field order: the Albaran number comes sixth, after
        /// Bultos and Leidos. For example, (0, "C1", "N", 5, 3, 1234, "", f) gives Bultos 5, Leidos
        /// 3 and AlbaranNro 1234.
        /// </summary>
        public PuntoControlClienteTotalVO(Int64 _Id, String _ClienteCodigo, String _ClienteNombre, Int32 _Bultos, Int32 _Leidos, Int64 _Albaran, String _EstadoReportado, DateTime _Fecha)
        {
            _clientecodigo = _ClienteCodigo;
            _clientenombre = _ClienteNombre;
            _albaranNro = _Albaran;
            _bultos = _Bultos;
            _leidos = _Leidos;
            _estadoReportado = _EstadoReportado;
            _fecha = _Fecha;
        }
        #endregion
        #region Properties
        public Int64 AlbaranNro
        {
            get{ return _albaranNro; }
            set{ _albaranNro = value; OnPropertyChanged("AlbaranNro"); }
        }
        public String ClienteCodigo
        {
            get{ return _clientecodigo; }
            set{ _clientecodigo = value; OnPropertyChanged("ClienteCodigo"); }
        }
        public String ClienteNombre
        {
            get{ return _clientenombre; }
            set{ _clientenombre = value; OnPropertyChanged("ClienteNombre"); }
        }
        public Int32 Bultos
        {
            get{ return _bultos; }
            set{ _bultos = value; OnPropertyChanged("Bultos"); }
        }
        public Int32 Leidos
        {
            get{ return _leidos; }
            set{ _leidos = value; OnPropertyChanged("Leidos"); }
        }
        public String EstadoReportado
        {
            get { return _estadoReportado; }
            set { _estadoReportado = value; OnPropertyChanged("EstadoReportado"); }
        }
        public DateTime Fecha
        {
            get{ return _fecha; }
            set{ _fecha = value; OnPropertyChanged("Fecha"); }
        }
        #endregion
        #region IClonable Members
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
