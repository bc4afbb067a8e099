/*
 * Holds one control-point record for a barcode: origin and destination agency strings, a
 * FechaHora, a client code, Albaran and Bulto numbers, an integer route code, an Activo flag,
 * creation and modification times and a Guid string. Setters store the value and then report the
 * change by property name through the inherited OnPropertyChanged. The constructors write fields
 * directly and notify nobody. Clone gives a shallow copy, which shares nothing mutable because
 * every field is a value type or a string.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class PuntoControlVO : NotificationObject, ICloneable
    {
        #region Fields
        private Int64 _id;
        private String _codigobarra;
        private String _agenciaOrigen;
        private String _agenciaDestino;
        /// <summary>
        /// FechaHora is separate from Creado and Modificado. All three default to the same fixed
        /// early DateTime.
        /// </summary>
        private DateTime _fechahora;
        private String _clienteCodigo;
        private Int64 _albaran;
        private Int32 _bulto;
        private Int32 _rutaCodigo;
        private Boolean _activo;
        private DateTime _creado;
        private DateTime _modificado;
        private String _guid;
        #endregion
        #region Constructors
        /// <summary>
        /// Leaves no property null: strings become String.Empty, numbers 0, Activo false and all
        /// three DateTime fields a fixed early value. That value differs from DateTime.MinValue, so
        /// checks for an unset time must compare against it.
        /// </summary>
        public PuntoControlVO()
        {
            _id = 0;
            _codigobarra = String.Empty;
            _agenciaOrigen = String.Empty;
            _agenciaDestino = String.Empty;
            _fechahora = new DateTime(1900, 1, 1);
            _clienteCodigo = String.Empty;
            _albaran = 0;
            _bulto = 0;
            _rutaCodigo = 0;
            _activo = false;
            _creado = new DateTime(1900,1,1);
            _modificado = new DateTime(1900,1,1);
            _guid = String.Empty;
        }

        /// <summary>
        /// Assigns its thirteen arguments by position, without validation. Albaran is Int64 while
        /// Bulto and RutaCodigo are Int32, so passing a long in the Bulto slot fails to compile
        /// rather than being truncated.
        /// </summary>
        public PuntoControlVO(Int64 _Id, String _CodigoBarra, String _AgenciaOrigen, String _AgenciaDestino, DateTime _FechaHora, String _ClienteCodigo, Int64 _Albaran, Int32 _Bulto, Int32 _RutaCodigo, Boolean _Activo, DateTime _Creado, DateTime _Modificado, String _Guid)
        {
            _id = _Id;
            _codigobarra = _CodigoBarra;
            _agenciaOrigen = _AgenciaOrigen;
            _agenciaDestino = _AgenciaDestino;
            _fechahora = _FechaHora;
            _clienteCodigo = _ClienteCodigo;
            _albaran = _Albaran;
            _bulto = _Bulto;
            _rutaCodigo = _RutaCodigo;
            _activo = _Activo;
            _creado = _Creado;
            _modificado = _Modificado;
            _guid = _Guid;
        }
        #endregion
        #region Properties
        public Int64 Id
        {
            get{ return _id; }
            // Setters always notify, even when the value is unchanged, because they never compare
            // the old and new values.
            set{ _id = value; OnPropertyChanged("Id"); }
        }
        public String CodigoBarra
        {
            get{ return _codigobarra; }
            set{ _codigobarra = value; OnPropertyChanged("CodigoBarra"); }
        }
        public String AgenciaOrigen
        {
            get{ return _agenciaOrigen; }
            set{ _agenciaOrigen = value; OnPropertyChanged("AgenciaOrigen"); }
        }
        public String AgenciaDestino
        {
            get{ return _agenciaDestino; }
            set{ _agenciaDestino = value; OnPropertyChanged("AgenciaDestino"); }
        }
        public DateTime FechaHora
        {
            get{ return _fechahora; }
            set{ _fechahora = value; OnPropertyChanged("FechaHora"); }
        }
        public String ClienteCodigo
        {
            get{ return _clienteCodigo; }
            set{ _clienteCodigo = value; OnPropertyChanged("ClienteCodigo"); }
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
        public Int32 RutaCodigo
        {
            get{ return _rutaCodigo; }
            set{ _rutaCodigo = value; OnPropertyChanged("RutaCodigo"); }
        }
        public Boolean Activo
        {
            get{ return _activo; }
            set{ _activo = value; OnPropertyChanged("Activo"); }
        }
        public DateTime Creado
        {
            get { return _creado; }
            set { _creado = value;OnPropertyChanged("Creado"); }
        }
        public DateTime Modificado
        {
            get { return _modificado; }
            set { _modificado = value;OnPropertyChanged("Modificado"); }
        }
        public String Guid
        {
            get { return _guid; }
            set { _guid = value; OnPropertyChanged("Guid"); }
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
