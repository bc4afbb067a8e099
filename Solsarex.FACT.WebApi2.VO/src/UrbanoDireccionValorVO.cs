/*
 * Carries a subset of the address fields as change-notifying properties: Id, LLamadaNumero, Km,
 * Orden, Finalizada, TiempoEspera, the ExtraRadio, LLuvia and Sabado flags, the two excess amounts
 * and UsuarioCodigo. Their names and types match the same-named properties of UrbanoDireccionVO.
 * Each setter stores its value and calls OnPropertyChanged with the property name, even when the
 * value does not change. Constructors write fields directly and raise nothing.
 * UrbanoDireccionValorResultVO pairs one instance with Ok, Message and Procesados.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    /// <summary>
    /// Value object de UrbanoDireccionValor
    /// </summary>
    public class UrbanoDireccionValorVO : NotificationObject, ICloneable
    {
        private Int64 _id;
        private Int64 _lLamadaNumero;
        private Decimal _km;
        private Int32 _orden;
        private Boolean _finalizada;
        private DateTime _tiempoEspera;
        private Boolean _extraRadio;
        private Boolean _lLuvia;
        private decimal _excesoPeso;
        private decimal _excesoVolumen;
        private Boolean _sabado;
        private String _usuarioCodigo;

        /// <summary>
        /// TiempoEspera starts at UbConstantes.FechaBase, while UrbanoDireccionVO's default
        /// constructor writes a literal 1 January 1900. Comparing the defaults of the two types
        /// therefore depends on that constant's value. Everything else starts at zero, false or an
        /// empty string.
        /// </summary>
        public UrbanoDireccionValorVO()
        {
            _id = 0;
            _lLamadaNumero = 0;
            _km = 0;
            _orden = 0;
            _finalizada = false;
            _tiempoEspera = UbConstantes.FechaBase;
            _extraRadio = false;
            _lLuvia = false;
            _excesoPeso = 0;
            _excesoVolumen = 0;
            _sabado = false;
            _usuarioCodigo = String.Empty;
        }

        /// <summary>
        /// Twelve positional arguments are stored unchecked, so negative Km or Orden values and
        /// null UsuarioCodigo are kept as given. ExtraRadio and LLuvia are adjacent Booleans, and
        /// ExcesoPeso and ExcesoVolumen are adjacent decimals, so swapping either pair compiles
        /// without warning.
        /// </summary>
        public UrbanoDireccionValorVO(Int64 _Id, Int64 _LLamadaNumero, Decimal _Km, Int32 _Orden, Boolean _Finalizada, DateTime _TiempoEspera, Boolean _ExtraRadio, Boolean _LLuvia, decimal _ExcesoPeso, decimal _ExcesoVolumen, Boolean _Sabado, String _UsuarioCodigo)
        {
            _id = _Id;
            _lLamadaNumero = _LLamadaNumero;
            _km = _Km;
            _orden = _Orden;
            _finalizada = _Finalizada;
            _tiempoEspera = _TiempoEspera;
            _extraRadio = _ExtraRadio;
            _lLuvia = _LLuvia;
            _excesoPeso = _ExcesoPeso;
            _excesoVolumen = _ExcesoVolumen;
            _sabado = _Sabado;
            _usuarioCodigo = _UsuarioCodigo;
        }

        public Int64 Id
        {
            get { return _id; }
            set { _id = value; OnPropertyChanged("Id"); }
        }
        public Int64 LLamadaNumero
        {
            get { return _lLamadaNumero; }
            set { _lLamadaNumero = value; OnPropertyChanged("LLamadaNumero"); }
        }
        public Decimal Km
        {
            get { return _km; }
            set { _km = value; OnPropertyChanged("Km"); }
        }
        public Int32 Orden
        {
            get { return _orden; }
            set { _orden = value; OnPropertyChanged("Orden"); }
        }
        public Boolean Finalizada
        {
            get { return _finalizada; }
            set { _finalizada = value; OnPropertyChanged("Finalizada"); }
        }
        public DateTime TiempoEspera
        {
            get { return _tiempoEspera; }
            set { _tiempoEspera = value; OnPropertyChanged("TiempoEspera"); }
        }
        public Boolean ExtraRadio
        {
            get { return _extraRadio; }
            set { _extraRadio = value; OnPropertyChanged("ExtraRadio"); }
        }
        public Boolean LLuvia
        {
            get { return _lLuvia; }
            set { _lLuvia = value; OnPropertyChanged("LLuvia"); }
        }
        public Decimal ExcesoPeso
        {
            get { return _excesoPeso; }
            set { _excesoPeso = value; OnPropertyChanged("ExcesoPeso"); }
        }
        public Decimal ExcesoVolumen
        {
            get { return _excesoVolumen; }
            set { _excesoVolumen = value; OnPropertyChanged("ExcesoVolumen"); }
        }
        public Boolean Sabado
        {
            get { return _sabado; }
            set { _sabado = value; OnPropertyChanged("Sabado"); }
        }
        public String UsuarioCodigo
        {
            get { return _usuarioCodigo; }
            set { _usuarioCodigo = value; OnPropertyChanged("UsuarioCodigo"); }
        }


        /// <summary>
        /// This is a shallow copy, but every field is a value type or a string, so editing the
        /// clone leaves the original unchanged.
        /// </summary>
        public object Clone()
        {
            return (UrbanoDireccionValorVO)this.MemberwiseClone();
        }
    }


    /// <summary>
    /// Value stays null, Ok false and Procesados 0 until set, and nothing here keeps them
    /// consistent with each other.
    /// </summary>
    public class UrbanoDireccionValorResultVO
    {
        public UrbanoDireccionValorVO Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
    }
}
