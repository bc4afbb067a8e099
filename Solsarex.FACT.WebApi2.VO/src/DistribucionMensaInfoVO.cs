using System;
using Solsarex.Comun2.VO;
using System.Collections.ObjectModel;

namespace Solsarex.FACT.WebApi2.VO
{
    /// <summary>
    /// Representa la información de mensajería asociada a una entrega de recibo.
    /// </summary>
    public class DistribucionMensaInfoVO : NotificationObject, ICloneable
    {
        #region Constructores
        /// <summary>
        /// Inicializa una nueva instancia de la clase DistribucionMensaInfoVO.
        /// </summary>
        public DistribucionMensaInfoVO()
        {
            // Every field set here starts at zero, empty or 1900-01-01. _transito, _activo and
            // _creado are not set in either constructor and keep the language defaults: the enum's
            // zero value, false and DateTime.MinValue.
            _id = 0;
            _albaran = 0;
            _mensajeroObservaciones = String.Empty;
            _dniRecepcion = String.Empty;
            _nombreRecepcion = String.Empty;
            _modificado = new DateTime(1900, 1, 1);
            _soyReferencia = false;
            _latitud = 0;
            _longitud = 0;
            _altitud = 0;
            // The default status is the explicit DESCONOCIDO member, not the enum's zero value.
            _estado = EstadoPropioEn.DESCONOCIDO;
            _estadocentral = String.Empty;
            _estadodetalle = String.Empty;
            _estadofecha = new DateTime(1900, 1, 1);
            _estadofinal = false;
            _guid = String.Empty;
            _usuarioCodigo = String.Empty;
        }

        /// <summary>
        /// Inicializa una nueva instancia de la clase DistribucionMensaInfoVO con los valores especificados.
        /// </summary>
        /// <param name="_Id">Identificador único de la entrega</param>
        /// <param name="_Albaran">Número de albarán del recibo</param>
        /// <param name="_MensajeroObservaciones">Observaciones del mensajero</param>
        /// <param name="_DniRecepcion">DNI del receptor</param>
        /// <param name="_NombreRecepcion">Nombre del receptor</param>
        /// <param name="_Modificado">Fecha de modificación de la entrega</param>
        /// <param name="_SoyReferencia">Indica si el mensajero es referencia o no</param>
        /// <param name="_Latitud">Latitud de la ubicación de entrega</param>
        /// <param name="_Longitud">Longitud de la ubicación de entrega</param>
        /// <param name="_Altitud">Altitud de la ubicación de entrega</param>
        /// <param name="_Estado">Estado de la entrega</param>
        /// <param name="_Estadocentral">Estado de la entrega en la central</param>
        /// <param name="_Estadodetalle">Detalle del estado de la entrega</param>
        /// <param name="_Estadofecha">Fecha y hora del estado de la entrega</param>
        /// <param name="_Estadofinal">Indica si el estado es final o no</param>
        /// <param name="_Guid">GUID de la entrega</param>
        /// <param name="_UsuarioCodigo">Código de usuario asociado a la entrega</param>
        public DistribucionMensaInfoVO(
            Int64 _Id,
            Int64 _Albaran,
            String _MensajeroObservaciones,
            String _DniRecepcion,
            String _NombreRecepcion,
            DateTime _Modificado,
            Boolean _SoyReferencia,
            decimal _Latitud, decimal _Longitud, decimal _Altitud,
            EstadoPropioEn _Estado,
            String _Estadocentral,
            String _Estadodetalle,
            DateTime _Estadofecha,
            Boolean _Estadofinal,
            String _Guid,
            String _UsuarioCodigo)
        {
            // Fields are assigned directly, so construction raises no notifications. Transito,
            // Activo and Creado have no parameter and must be set afterwards if needed.
            _id = _Id;
            _albaran = _Albaran;
            _mensajeroObservaciones = _MensajeroObservaciones;
            _dniRecepcion = _DniRecepcion;
            _nombreRecepcion = _NombreRecepcion;
            _modificado = _Modificado;
            _soyReferencia = _SoyReferencia;
            // The parameter order is latitude, longitude, altitude. The three decimals share one
            // type, so swapped arguments compile without error.
            _latitud = _Latitud;
            _longitud = _Longitud;
            _altitud = _Altitud;
            _estado = _Estado;
            _estadocentral = _Estadocentral;
            _estadodetalle = _Estadodetalle;
            _estadofecha = _Estadofecha;
            _estadofinal = _Estadofinal;
            _guid = _Guid;
            _usuarioCodigo = _UsuarioCodigo;
        }
        #endregion

        #region Setter => Getter
        private long _id;
        /// <summary>
        /// Identificador único de la entrega. <br />
        /// </summary>
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                this.OnPropertyChanged("Id");
            }
        }

        /// <summary>
        /// Numeric delivery-note number held as long; zero means not set.
        /// </summary>
        private long _albaran;
        /// <summary>
        /// Número de albarán del recibo. <br />
        /// </summary>
        public long Albaran
        {
            get { return _albaran; }
            set
            {
                _albaran = value;
                this.OnPropertyChanged("Albaran");
            }
        }

        /// <summary>
        /// Stored as given, with no format check on the identity number.
        /// </summary>
        private String _dniRecepcion;
        /// <summary>
        /// DNI del receptor. <br />
        /// </summary>
        public String DniRecepcion
        {
            get { return _dniRecepcion; }
            set
            {
                _dniRecepcion = value;
                this.OnPropertyChanged("DniRecepcion");
            }
        }

        private String _nombreRecepcion;
        /// <summary>
        /// Nombre del receptor. <br />
        /// </summary>
        public String NombreRecepcion
        {
            get { return _nombreRecepcion; }
            set
            {
                _nombreRecepcion = value;
                this.OnPropertyChanged("NombreRecepcion");
            }
        }

        private String _mensajeroObservaciones;
        /// <summary>
        /// Observaciones del mensajero. <br />
        /// </summary>
        public String MensajeroObservaciones
        {
            get { return _mensajeroObservaciones; }
            set
            {
                _mensajeroObservaciones = value;
                this.OnPropertyChanged("MensajeroObservaciones");
            }
        }

        private DateTime _modificado;
        /// <summary>
        /// Fecha de modificación de la entrega. <br />
        /// </summary>
        public DateTime Modificado
        {
            get { return _modificado; }
            set
            {
                _modificado = value;
                this.OnPropertyChanged("Modificado");
            }
        }

        /// <summary>
        /// Tipo de tránsito del recibo.
        /// </summary>
        private DistribucionTipoEn _transito;
        /// <summary>
        /// Tipo de tránsito del recibo.
        /// </summary>
        public DistribucionTipoEn Transito
        {
            // No constructor assigns this field, so it holds the DistribucionTipoEn value numbered
            // zero until set.
            get { return _transito; }
            set
            {
                _transito = value;
                this.OnPropertyChanged("Transito");
            }
        }

        private bool _soyReferencia;
        /// <summary>
        /// Indica si el mensajero es referencia o no. <br />
        /// </summary>
        public bool SoyReferencia
        {
            get { return _soyReferencia; }
            set
            {
                _soyReferencia = value;
                this.OnPropertyChanged("SoyReferencia");
            }
        }

        private decimal _altitud;
        /// <summary>
        /// Altitud de la ubicación de entrega. <br />
        /// </summary>
        public decimal Altitud
        {
            get { return _altitud; }
            set
            {
                _altitud = value;
                this.OnPropertyChanged("Altitud");
            }
        }

        private decimal _latitud;
        /// <summary>
        /// Latitud de la ubicación de entrega. <br />
        /// </summary>
        public decimal Latitud
        {
            get { return _latitud; }
            set
            {
                _latitud = value;
                this.OnPropertyChanged("Latitud");
            }
        }

        private decimal _longitud;
        /// <summary>
        /// Longitud de la ubicación de entrega. <br />
        /// </summary>
        public decimal Longitud
        {
            get { return _longitud; }
            set
            {
                _longitud = value;
                this.OnPropertyChanged("Longitud");
            }
        }

        /// <summary>
        /// EstadoCentral and EstadoDetalle are free text kept beside this enum; nothing here keeps
        /// them consistent with it.
        /// </summary>
        private EstadoPropioEn _estado;
        /// <summary>
        /// Estado de la entrega. <br />
        /// </summary>
        public EstadoPropioEn Estado
        {
            get { return _estado; }
            set
            {
                _estado = value;
                this.OnPropertyChanged("Estado");
            }
        }

        private DateTime _estadofecha;
        /// <summary>
        /// Fecha y hora del estado de la entrega. <br />
        /// </summary>
        public DateTime EstadoFecha
        {
            get { return _estadofecha; }
            set
            {
                _estadofecha = value;
                this.OnPropertyChanged("EstadoFecha");
            }
        }

        private String _estadocentral;
        /// <summary>
        /// Estado de la entrega en la central. <br />
        /// </summary>
        public String EstadoCentral
        {
            get { return _estadocentral; }
            set
            {
                _estadocentral = value;
                this.OnPropertyChanged("EstadoCentral");
            }
        }

        private String _estadodetalle;
        /// <summary>
        /// Detalle del estado de la entrega. <br />
        /// </summary>
        public String EstadoDetalle
        {
            get { return _estadodetalle; }
            set
            {
                _estadodetalle = value;
                this.OnPropertyChanged("EstadoDetalle");
            }
        }

        /// <summary>
        /// Only a flag; nothing in this class prevents changing Estado after EstadoFinal is true.
        /// </summary>
        private Boolean _estadofinal;
        /// <summary>
        /// Indica si el estado es final. <br />
        /// </summary>
        public Boolean EstadoFinal
        {
            get { return _estadofinal; }
            set
            {
                _estadofinal = value;
                this.OnPropertyChanged("EstadoFinal");
            }
        }

        private bool _activo;
        /// <summary>
        /// Indica si el estado de la entrega es activo. <br />
        /// </summary>
        public bool Activo
        {
            get { return _activo; }
            set
            {
                _activo = value;
                this.OnPropertyChanged("Activo");
            }
        }

        /// <summary>
        /// Not set by either constructor, so it is DateTime.MinValue, not the 1900-01-01 used for
        /// the other dates.
        /// </summary>
        private DateTime _creado;
        /// <summary>
        /// Fecha de creación de la entrega. <br />
        /// </summary>
        public DateTime Creado
        {
            get { return _creado; }
            set
            {
                _creado = value;
                this.OnPropertyChanged("Creado");
            }
        }

        /// <summary>
        /// This property is named GUID in upper case, unlike Guid in the other objects. Its
        /// notification string must stay "GUID" to match.
        /// </summary>
        private String _guid;
        /// <summary>
        /// GUID de la entrega. <br />
        /// </summary>
        public String GUID
        {
            get { return _guid; }
            set
            {
                _guid = value;
                this.OnPropertyChanged("GUID");
            }
        }

        private String _usuarioCodigo;
        /// <summary>
        /// Código de usuario asociado a la entrega. <br />
        /// </summary>
        public String UsuarioCodigo
        {
            get { return _usuarioCodigo; }
            set
            {
                _usuarioCodigo = value;
                this.OnPropertyChanged("UsuarioCodigo");
            }
        }

        #endregion

        #region ICloneable
        /// <summary>
        /// Crea una copia del objeto DistribucionMensaInfoVO actual.
        /// </summary>
        /// <returns>Una copia del objeto DistribucionMensaInfoVO actual.</returns>
        public object Clone()
        {
            // Shallow copy. Every field is a value type, enum or string, so the copy is
            // independent of the original.
            return this.MemberwiseClone();
        }


        #endregion
    }
    /// <summary>
    /// Representa el resultado de la operación de obtención de una distribución de mensajería.
    /// </summary>
    public class DistribucionMensaResultVO
    {
        /// <summary>
        /// Obtiene o establece el valor asociado con la distribucion.
        /// </summary>
        public DistribucionMensaInfoVO Value { get; set; }

        /// <summary>
        /// Indica si la operación se ha realizado correctamente.
        /// </summary>
        public bool Ok { get; set; }

        /// <summary>
        /// Obtiene o establece el mensaje asociado con el resultado de la operación.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Obtiene o establece el número de elementos procesados.
        /// </summary>
        public int Procesados { get; set; }
    }
    /// <summary>
    /// Representa el resultado de la operación de obtención de distribuciones de mensajería.
    /// </summary>
    public class DistribucionesMensaResultVO
    {
        /// <summary>
        /// Colección de distribuciones de mensajería.
        /// </summary>
        public ObservableCollection<DistribucionMensaInfoVO> Value { get; set; }

        /// <summary>
        /// Indica si la operación se realizó correctamente.
        /// </summary>
        public bool Ok { get; set; }

        /// <summary>
        /// Mensaje asociado al resultado de la operación.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Número de elementos procesados durante la operación.
        /// </summary>
        public int Procesados { get; set; }
    }
}
