/*
 * Describes one stop linked to a LLamadaNumero as change-notifying properties: Id, a LLamadaTipoEn
 * DirTipo, a Direccion string, ServicioHora and Limite times, a Finalizada flag and an
 * IncidenciaCodigo. Setters store the value and call OnPropertyChanged with the property name.
 * Unlike the other fields, both constructors assign DirTipo through its property rather than its
 * field, so creating an instance already notifies "DirTipo" once. The two wrapper classes pair a
 * single value or an observable collection with Ok, Message and Procesados.
 */
using Solsarex.Comun2.VO;
using System;
using System.Security.Cryptography.X509Certificates;

namespace Solsarex.FACT.WebApi2.VO
{
    public class UrbanoDirVO : NotificationObject, ICloneable
    {
        private long _id;
        private long _lLamadaNumero;
        private LLamadaTipoEn _dirTipo;
        private string _direccion;
        private DateTime _servicioHora;
        private DateTime _limite;
        private bool _finalizada;
        private string _incidenciacodigo;

        /// <summary>
        /// Defaults are zero ids, empty strings, DirTipo Recoger, false for Finalizada, and
        /// UbConstantes.FechaBase for both times.
        /// </summary>
        public UrbanoDirVO()
        {
            _id = 0;
            _lLamadaNumero = 0;
            DirTipo = LLamadaTipoEn.Recoger;
            _direccion = String.Empty;
            _servicioHora = UbConstantes.FechaBase;
            _limite = UbConstantes.FechaBase;
            _finalizada = false;
            _incidenciacodigo = String.Empty;
        }

        /// <summary>
        /// Arguments are stored as given, with no check, so null strings and a Limite earlier than
        /// ServicioHora are both accepted.
        /// </summary>
        public UrbanoDirVO(long _Id, long _LLamadaNumero, LLamadaTipoEn _DirTipo, string _Direccion, DateTime _ServicioHora, DateTime _Limite, bool _Finalizada, string _IncidenciaCodigo)
        {
            _id = _Id;
            _lLamadaNumero = _LLamadaNumero;
            DirTipo = _DirTipo;
            _direccion = _Direccion;
            _servicioHora = _ServicioHora;
            _limite = _Limite;
            _finalizada = _Finalizada;
            _incidenciacodigo = _IncidenciaCodigo;
        }

        public long Id
        {
            get { return _id; }
            set { _id = value; OnPropertyChanged("Id"); }
        }
        public long LLamadaNumero
        {
            get { return _lLamadaNumero; }
            set { _lLamadaNumero = value; OnPropertyChanged("LLamadaNumero"); }
        }
        public LLamadaTipoEn DirTipo
        {
            get { return _dirTipo; }
            set { _dirTipo = value; OnPropertyChanged("DirTipo"); }
        }
        public string Direccion
        {
            get { return _direccion; }
            set { _direccion = value; OnPropertyChanged("Direccion"); }
        }
        public DateTime ServicioHora
        {
            get { return _servicioHora; }
            set { _servicioHora = value; OnPropertyChanged("ServicioHora"); }
        }
        public DateTime Limite
        {
            get { return _limite; }
            set { _limite = value; OnPropertyChanged("Limite"); }
        }
        public bool Finalizada
        {
            get { return _finalizada; }
            set { _finalizada = value; OnPropertyChanged("Finalizada"); }
        }
        public string IncidenciaCodigo
        {
            get { return _incidenciacodigo; }
            set { _incidenciacodigo = value; OnPropertyChanged("IncidenciaCodigo"); }
        }


        /// <summary>
        /// This is a shallow copy, but every field is a value type, an enum or a string, so the
        /// clone and the original change independently.
        /// </summary>
        public object Clone()
        {
            return (UrbanoDirVO)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Value stays null and Ok false until a caller sets them.
    /// </summary>
    public class UrbanoDirResultVO
    {
        public UrbanoDirVO Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
    }

    /// <summary>
    /// Value is null until assigned, so code that fills it must create the collection first.
    /// </summary>
    public class UrbanoDirsResultVO
    {
        public System.Collections.ObjectModel.ObservableCollection<UrbanoDireccionVO> Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
    }
}
