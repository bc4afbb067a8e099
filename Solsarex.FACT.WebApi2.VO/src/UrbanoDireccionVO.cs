/*
 * Holds the full record of one address tied to a LLamadaNumero: contact and postal fields, Km and
 * Orden, service and finishing times, the ExtraRadio, LLuvia and Sabado flags, the ExcesoPeso and
 * ExcesoVolumen amounts, incidence data, geolocation, reception data and Activo, Creado,
 * Modificado and Guid. Each of these is a property whose setter stores the value and calls
 * OnPropertyChanged with its own name. The only derived member is Info, a read-only status worked
 * out from Finalizada and IncidenciaCodigo each time it is read. Constructors fill fields directly
 * and notify nothing. Two wrappers pair one instance or an observable collection with Ok, Message
 * and Procesados.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    /// <summary>
    /// Value object de UrbanoDireccion
    /// </summary>
    public class UrbanoDireccionVO : NotificationObject, ICloneable
    {
        /// <summary>
        /// Each backing field maps one to one onto a public property. The exception is _Info, which
        /// no setter writes and which is assigned only inside the Info getter.
        /// </summary>
        private long _id;
        private long _llamadanumero;
        private LLamadaTipoEn _dirtipo;
        private string _clientecodigo;
        private string _nombre;
        private string _contacto;
        private string _provincia;
        private string _poblacion;
        private string _pais;
        private string _codigopostal;
        private string _via;
        private string _direccion;
        private string _numero;
        private string _piso;
        private string _telefono;
        private string _zona;
        private string _movil;
        /// <summary>
        /// Km, the excess amounts, Altitud, Latitud and Longitud are decimal. They therefore keep
        /// exact base-10 digits instead of binary floating-point rounding.
        /// </summary>
        private decimal _km;
        private int _orden;
        private string _observaciones;
        private DateTime _serviciohora;
        private DateTime _serviciohoralimite;
        private bool _finalizada;
        private DateTime _finalizadahora;
        private DateTime _tiempoespera;
        private bool _extraradio;
        private bool _lluvia;
        private decimal _excesopeso;
        private decimal _excesovolumen;
        private bool _sabado;
        private string _usuariocodigo;
        private string _incidenciacodigo;
        private string _incidenciadescripcion;
        private decimal _altitud;
        private decimal _latitud;
        private decimal _longitud;
        private DateTime _geolocalizacionfecha;
        private string _dniRecepcion;
        private string _mensajeroObservaciones;
        private string _nombreRecepcion;
        private bool _activo;
        private DateTime _creado;
        private DateTime _modificado;
        private string _guid;

        /// <summary>
        /// Keeps only the status last computed by Info. Nothing reads it except that getter, and it
        /// is recomputed on every read, so a stale value here never escapes.
        /// </summary>
        private UrbaDirInfoEn _Info;



        /// <summary>
        /// Every DateTime defaults to a literal 1 January 1900, not DateTime.MinValue. Code that
        /// checks whether a date has been filled in must compare against that value, because
        /// default(DateTime) never appears here. Strings start empty, numbers at zero, flags false,
        /// DirTipo at Recoger and Activo false. Guid is an empty string and is never generated
        /// here.
        /// </summary>
        public UrbanoDireccionVO()
        {
            _id = 0;
            _llamadanumero = 0;
            _dirtipo = LLamadaTipoEn.Recoger;
            _clientecodigo = String.Empty;
            _nombre = String.Empty;
            _contacto = String.Empty;
            _provincia = String.Empty;
            _poblacion = String.Empty;
            _pais = String.Empty;
            _codigopostal = String.Empty;
            _via = String.Empty;
            _direccion = String.Empty;
            _numero = String.Empty;
            _piso = String.Empty;
            _telefono = String.Empty;
            _zona = String.Empty;
            _movil = String.Empty;
            _km = 0;
            _orden = 0;
            _observaciones = String.Empty;
            _serviciohora = new DateTime(1900, 1, 1);
            _serviciohoralimite = new DateTime(1900, 1, 1);
            _finalizada = false;
            _finalizadahora = new DateTime(1900, 1, 1);
            _tiempoespera = new DateTime(1900, 1, 1);
            _extraradio = false;
            _lluvia = false;
            _excesopeso = 0;
            _excesovolumen = 0;
            _sabado = false;
            _usuariocodigo = String.Empty;
            _incidenciacodigo = String.Empty;
            _incidenciadescripcion = string.Empty;
            _altitud = 0;
            _latitud = 0;
            _longitud = 0;
            _geolocalizacionfecha = new DateTime(1900, 1, 1);
            _dniRecepcion = string.Empty;
            _mensajeroObservaciones = String.Empty;
            _nombreRecepcion = String.Empty;
            _activo = false;
            _creado = new DateTime(1900, 1, 1);
            _modificado = new DateTime(1900, 1, 1);
            _guid = string.Empty;
        }
        /// <summary>
        /// Takes 44 positional arguments that fill every field except _Info. Several runs of
        /// same-typed arguments can be swapped without a compile error: fourteen strings from
        /// ClienteCodigo to Movil, the ExtraRadio and LLuvia booleans, ExcesoPeso and
        /// ExcesoVolumen, and Altitud, Latitud and Longitud. For example, passing Longitud before
        /// Latitud still compiles and silently stores the coordinates transposed. No argument is
        /// validated, so nulls are stored as given.
        /// </summary>
        public UrbanoDireccionVO(Int64 _Id, Int64 _LLamadaNumero, LLamadaTipoEn _DirTipo, String _ClienteCodigo, String _Nombre, String _Contacto, String _Provincia, String _Poblacion, String _Pais, String _CodigoPostal, String _Via, String _Direccion, String _Numero, String _Piso, String _Telefono, String _Zona, String _Movil, Decimal _Km, Int32 _Orden, String _Observaciones, DateTime _ServicioHora, DateTime _ServicioHoraLimite, Boolean _Finalizada, DateTime _FinalizadaHora, DateTime _TiempoEspera, Boolean _ExtraRadio, Boolean _LLuvia, decimal _ExcesoPeso, decimal _ExcesoVolumen, Boolean _Sabado, String _UsuarioCodigo, string _IncidenciaCodigo, string _IncidenciaDescripcion, decimal _Altitud, decimal _Latitud, decimal _Longitud, DateTime _GeolocalizacionFecha, string _DniRecepcion, string _MensajeroObservaciones, string _NombreRecepcion, bool _Activo, DateTime _Creado, DateTime _Modificado,string _Guid)
        {
            _id = _Id;
            _llamadanumero = _LLamadaNumero;
            _dirtipo = _DirTipo;
            _clientecodigo = _ClienteCodigo;
            _nombre = _Nombre;
            _contacto = _Contacto;
            _provincia = _Provincia;
            _poblacion = _Poblacion;
            _pais = _Pais;
            _codigopostal = _CodigoPostal;
            _via = _Via;
            _direccion = _Direccion;
            _numero = _Numero;
            _piso = _Piso;
            _telefono = _Telefono;
            _zona = _Zona;
            _movil = _Movil;
            _km = _Km;
            _orden = _Orden;
            _observaciones = _Observaciones;
            _serviciohora = _ServicioHora;
            _serviciohoralimite = _ServicioHoraLimite;
            _finalizada = _Finalizada;
            _finalizadahora = _FinalizadaHora;
            _tiempoespera = _TiempoEspera;
            _extraradio = _ExtraRadio;
            _lluvia = _LLuvia;
            _excesopeso = _ExcesoPeso;
            _excesovolumen = _ExcesoVolumen;
            _sabado = _Sabado;
            _usuariocodigo = _UsuarioCodigo;
            _incidenciacodigo = _IncidenciaCodigo;
            _incidenciadescripcion = _IncidenciaDescripcion;
            _altitud = _Altitud;
            _latitud = _Latitud;
            _longitud = _Longitud;
            _geolocalizacionfecha = _GeolocalizacionFecha;
            _dniRecepcion = _DniRecepcion;
            _mensajeroObservaciones = _MensajeroObservaciones;
            _nombreRecepcion = _NombreRecepcion;
            _activo = _Activo;
            _creado = _Creado;
            _modificado = _Modificado;
            _guid = _Guid;
        }

        public long Id
        {
            get { return _id; }
            set { _id = value; OnPropertyChanged("Id"); }
        }
        public long LLamadaNumero
        {
            get { return _llamadanumero; }
            set { _llamadanumero = value; OnPropertyChanged("LLamadaNumero"); }
        }
        public LLamadaTipoEn DirTipo
        {
            get { return _dirtipo; }
            set { _dirtipo = value; OnPropertyChanged("DirTipo"); }
        }
        public string ClienteCodigo
        {
            get { return _clientecodigo; }
            set { _clientecodigo = value; OnPropertyChanged("ClienteCodigo"); }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; OnPropertyChanged("Nombre"); }
        }
        public string Contacto
        {
            get { return _contacto; }
            set { _contacto = value; OnPropertyChanged("Contacto"); }
        }
        public string Provincia
        {
            get { return _provincia; }
            set { _provincia = value; OnPropertyChanged("Provincia"); }
        }
        public string Poblacion
        {
            get { return _poblacion; }
            set { _poblacion = value; OnPropertyChanged("Poblacion"); }
        }
        public string Pais
        {
            get { return _pais; }
            set { _pais = value; OnPropertyChanged("Pais"); }
        }
        public string CodigoPostal
        {
            get { return _codigopostal; }
            set { _codigopostal = value; OnPropertyChanged("CodigoPostal"); }
        }
        public string Via
        {
            get { return _via; }
            set { _via = value; OnPropertyChanged("Via"); }
        }
        public string Direccion
        {
            get { return _direccion; }
            set { _direccion = value; OnPropertyChanged("Direccion"); }
        }
        public string Numero
        {
            get { return _numero; }
            set { _numero = value; OnPropertyChanged("Numero"); }
        }
        public string Piso
        {
            get { return _piso; }
            set { _piso = value; OnPropertyChanged("Piso"); }
        }
        public string Telefono
        {
            get { return _telefono; }
            set { _telefono = value; OnPropertyChanged("Telefono"); }
        }
        public string Zona
        {
            get { return _zona; }
            set { _zona = value; OnPropertyChanged("Zona"); }
        }
        public string Movil
        {
            get {  return _movil; }
            set { _movil = value; OnPropertyChanged("Movil"); }
        }
        public decimal Km
        {
            get { return _km; }
            set { _km = value; OnPropertyChanged("Km"); }
        }
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; OnPropertyChanged("Orden"); }
        }
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; OnPropertyChanged("Observaciones"); }
        }
        public DateTime ServicioHora
        {
            get { return _serviciohora; }
            set { _serviciohora = value; OnPropertyChanged("ServicioHora"); }
        }
        public DateTime ServicioHoraLimite
        {
            get { return _serviciohoralimite; }
            set { _serviciohoralimite = value; OnPropertyChanged("ServicioHoraLimite"); }
        }
        /// <summary>
        /// Changing Finalizada or IncidenciaCodigo changes what Info returns. Their setters notify
        /// only their own names, though, so no "Info" change notice is raised.
        /// </summary>
        public bool Finalizada
        {
            get { return _finalizada; }
            set { _finalizada = value; OnPropertyChanged("Finalizada"); }
        }
        public DateTime FinalizadaHora
        {
            get { return _finalizadahora; }
            set { _finalizadahora = value; OnPropertyChanged("FinalizadaHora"); }
        }
        /// <summary>
        /// Typed as DateTime, not TimeSpan. The default constructor sets it to 1 January 1900 like
        /// the other dates.
        /// </summary>
        public DateTime TiempoEspera
        {
            get { return _tiempoespera; }
            set { _tiempoespera = value; OnPropertyChanged("TiempoEspera"); }
        }
        public bool ExtraRadio
        {
            get { return _extraradio; }
            set { _extraradio = value; OnPropertyChanged("ExtraRadio"); }
        }
        public bool LLuvia
        {
            get { return _lluvia; }
            set { _lluvia = value; OnPropertyChanged("LLuvia"); }
        }
        public decimal ExcesoPeso
        {
            get { return _excesopeso; }
            set { _excesopeso = value; OnPropertyChanged("ExcesoPeso"); }
        }
        public decimal ExcesoVolumen
        {
            get { return _excesovolumen; }
            set { _excesovolumen = value; OnPropertyChanged("ExcesoVolumen"); }
        }
        public bool Sabado
        {
            get { return _sabado; }
            set { _sabado = value; OnPropertyChanged("Sabado"); }
        }
        public string UsuarioCodigo
        {
            get { return _usuariocodigo; }
            set { _usuariocodigo = value; OnPropertyChanged("UsuarioCodigo"); }
        }
        public string IncidenciaCodigo
        {
            get { return _incidenciacodigo; }
            set { _incidenciacodigo = value; OnPropertyChanged("IncidenciaCodigo"); }
        }
        public string IncidenciaDescripcion
        {
            get { return _incidenciadescripcion; }
            set { _incidenciadescripcion = value; OnPropertyChanged("IncidenciaDescripcion"); }
        }
        public decimal Altitud
        {
            get { return _altitud; }
            set { _altitud = value; OnPropertyChanged("Altitud"); }
        }
        /// <summary>
        /// After default construction Altitud, Latitud and Longitud are 0 and GeolocalizacionFecha
        /// is 1 January 1900. A position of 0,0 therefore cannot be told apart from an unset one
        /// without checking that date.
        /// </summary>
        public decimal Latitud
        {
            get { return _latitud; }
            set { _latitud = value; OnPropertyChanged("Latitud"); }
        }
        public decimal Longitud
        {
            get { return _longitud; }
            set { _longitud = value; OnPropertyChanged("Longitud"); }
        }
        public DateTime GeolocalizacionFecha
        {
            get { return _geolocalizacionfecha; }
            set { _geolocalizacionfecha = value; OnPropertyChanged("GeolocalizacionFecha"); }
        }
        public string DniRecepcion
        {
            get { return _dniRecepcion; }
            set { _dniRecepcion = value; OnPropertyChanged("DniRecepcion"); }
        }
        public string MensajeroObservaciones
        {
            get { return _mensajeroObservaciones; }
            set { _mensajeroObservaciones = value; OnPropertyChanged("MensajeroObservaciones"); }
        }
        public string NombreRecepcion
        {
            get { return _nombreRecepcion; }
            set { _nombreRecepcion = value; OnPropertyChanged("NombreRecepcion"); }
        }
        public bool Activo
        {
            get { return _activo; }
            set { _activo = value; OnPropertyChanged("Activo"); }
        }
        public DateTime Creado
        {
            get { return _creado; }
            set { _creado = value; OnPropertyChanged("Creado"); }
        }
        public DateTime Modificado
        {
            get { return _modificado; }
            set { _modificado = value; OnPropertyChanged("Modificado"); }
        }
        /// <summary>
        /// Held as a plain string. Nothing here parses or creates it, so any text, including an
        /// empty string, is accepted.
        /// </summary>
        public string Guid
        {
            get { return _guid; }
            set { _guid = value; OnPropertyChanged("Guid"); }
        }
        /// <summary>
        /// Computed fresh on every read, so it always reflects the current Finalizada and
        /// IncidenciaCodigo. Finalizada false with a code that is not null, empty or whitespace
        /// gives Incidencia. Finalizada true gives Finalizada whatever the code. Anything else
        /// gives Nada. For example, Finalizada=false with IncidenciaCodigo "  " counts as blank and
        /// yields Nada, while Finalizada=true with IncidenciaCodigo "X" still yields Finalizada.
        /// There is no setter, so the status can only change through those two properties.
        /// </summary>
        public UrbaDirInfoEn Info
        {
            get
            {
                if (!Finalizada && !string.IsNullOrWhiteSpace(IncidenciaCodigo))
                {
                    _Info = UrbaDirInfoEn.Incidencia;
                }
                else if (Finalizada)
                {
                    _Info = UrbaDirInfoEn.Finalizada;
                }
                else if (!Finalizada && string.IsNullOrWhiteSpace(IncidenciaCodigo))
                {
                    _Info = UrbaDirInfoEn.Nada;
                }
                else
                {
                    _Info = UrbaDirInfoEn.Nada;
                }
                return _Info;
            }
        }


        /// <summary>
        /// This shallow copy also carries _Info, but Info recomputes on read, so the copy's status
        /// always follows its own fields. All other fields are value types, enums or strings, so
        /// the copies change independently.
        /// </summary>
        public object Clone()
        {
            return (UrbanoDireccionVO)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Until assigned, Value is null, Ok false, Message null and Procesados 0. These
    /// auto-properties do not notify.
    /// </summary>
    public class UrbanoDireccionResultVO
    {
        public UrbanoDireccionVO Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
    }

    /// <summary>
    /// Value is null until assigned, so an empty collection and a missing one are different states.
    /// Nothing here ties Ok or Procesados to the collection's count.
    /// </summary>
    public class UrbanoDireccionesResultVO
    {
        public System.Collections.ObjectModel.ObservableCollection<UrbanoDireccionVO> Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
    }
}
