/*
 * Holds one full distribution record: Id and Albaran, the Transito type, dates, route, messenger,
 * client and article codes, recipient name and address parts, Bultos and amounts, service flags,
 * an Estado with its detail, date and final flag, rejection and geolocation data, reception
 * details, references and audit fields. Every property backed by a private field stores the value
 * and then calls OnPropertyChanged, inherited from NotificationObject, with the property's name.
 * Two read-only properties turn the Transito and Estado enum values into display text.
 * Constructors write fields directly and so raise no notifications, and Clone gives a shallow
 * copy.
 */
using System;

namespace Solsarex.FACT.WebApi2.VO
{
    public class DistribucionVO : Solsarex.Comun2.VO.NotificationObject, System.ICloneable
    {
        /// <summary>
        /// None of these fields is readonly; after construction they change only through the
        /// matching property setter, which is the path that raises the notification.
        /// </summary>
        private long _id;
        private long _albaran;
        private System.String _expedicion;
        private System.String _clientecodigo;
        private System.String _articulocodigo;
        private DistribucionTipoEn _transito;
        private System.DateTime _fecha;
        private int _rutacodigo;
        private System.String _mensajerocodigo;
        private System.String _nombre;
        private System.String _contacto;
        private System.String _via;
        private System.String _direccion;
        private System.String _numero;
        private System.String _piso;
        private System.String _poblacion;
        private System.DateTime _fechadistribucion;
        private System.String _codigopostal;
        private System.String _telefono;
        private System.String _movil;
        private System.String _identificacion;
        private System.String _observaciones;
        private int _bultos;
        private bool _portesdebido;
        private System.Decimal _anticipo;
        private System.Decimal _reembolso;
        private bool _sabadoentrega;
        private bool _acusecon;
        private bool _retornocon;
        private System.Decimal _baseimponible;
        private System.Decimal _total;
        private System.String _usuariocodigo;
        private bool _anulado;
        /// <summary>
        /// Kept as the enum itself; EstadoEnLetras turns it into text on every read instead of
        /// storing a label.
        /// </summary>
        private EstadoPropioEn _estado;
        private System.String _estadodetalle;
        private System.DateTime _estadofecha;
        private System.String _estadocentral;
        private bool _estadofinal;
        private bool _rechazo;
        private System.DateTime _rechazofechahora;
        private decimal _altitud;
        private decimal _latitud;
        private decimal _longitud;
        private System.DateTime _geolocalizacionfecha;
        private System.String _dniRecepcion;
        private System.String _nombreRecepcion;
        private System.String _mensajeroObservaciones;
        private System.String _referencia1;
        private System.String _referencia2;
        private System.String _expedicionOrigen;
        private bool _retornoOpcional;
        private bool _activo;
        private System.DateTime _creado;
        private System.DateTime _modificado;
        private System.String _guid;
        /// <summary>
        /// Neither constructor assigns this field, so it starts as false and only changes through
        /// Agrupado.
        /// </summary>
        private bool _agrupado;
        private bool _soyReferencia;
        /// <summary>
        /// Every string field starts as String.Empty rather than null, so string properties return
        /// non-null text until a caller sets null. DateTime cannot be null, so 1 January 1900 is
        /// what an unfilled date holds; code that tests for a missing date has to compare against
        /// that value, not against null or DateTime.MinValue.
        /// </summary>
        public DistribucionVO() {
            _id = 0;
            _albaran = 0;
            _expedicion = System.String.Empty;
            _clientecodigo = System.String.Empty;
            _articulocodigo = System.String.Empty;
            // A new record starts as Envio_Recogida, so TransiteEnLetras reads "Recogida" until
            // Transito is set.
            _transito = DistribucionTipoEn.Envio_Recogida;
            _fecha = new System.DateTime(1900, 1, 1);
            _rutacodigo = 0;
            _mensajerocodigo = System.String.Empty;
            _nombre = System.String.Empty;
            _contacto = System.String.Empty;
            _via = System.String.Empty;
            _direccion = System.String.Empty;
            _numero = System.String.Empty;
            _piso = System.String.Empty;
            _poblacion = System.String.Empty;
            _fechadistribucion = new System.DateTime(1900, 1, 1);
            _codigopostal = System.String.Empty;
            _telefono = System.String.Empty;
            _movil = System.String.Empty;
            _identificacion = System.String.Empty;
            _observaciones = System.String.Empty;
            _bultos = 0;
            _portesdebido = false;
            _anticipo = 0;
            _reembolso = 0;
            _sabadoentrega = false;
            _acusecon = false;
            _retornocon = false;
            _baseimponible = 0;
            _total = 0;
            _usuariocodigo = System.String.Empty;
            _anulado = false;
            // With DOCUMENTADO as the starting state, EstadoEnLetras returns "Documentado" on a
            // freshly built object.
            _estado = EstadoPropioEn.DOCUMENTADO;
            _estadodetalle = System.String.Empty;
            _estadofecha = new System.DateTime(1900, 1, 1);
            _estadocentral = System.String.Empty;
            _estadofinal = false;
            _rechazo = false;
            _rechazofechahora = new System.DateTime(1900, 1, 1);
            // Coordinates start at 0, which is also a valid latitude and longitude, so a zero
            // position cannot on its own be told apart from one that was never set.
            _altitud = 0;
            _latitud = 0;
            _longitud = 0;
            _geolocalizacionfecha = new System.DateTime(1900, 1, 1);
            _mensajeroObservaciones = System.String.Empty;
            _dniRecepcion = System.String.Empty;
            _nombreRecepcion = System.String.Empty;
            _referencia1 = System.String.Empty;
            _referencia2 = System.String.Empty;
            _expedicionOrigen = System.String.Empty;
            // A default-built record is inactive until Activo is set to true.
            _activo = false;
            _creado = new System.DateTime(1900, 1, 1);
            _modificado = new System.DateTime(1900, 1, 1);
            // Unlike EstadoVO, whose default constructor generates a new GUID string, this record
            // starts with an empty Guid.
            _guid = System.String.Empty;
            _soyReferencia = false;                        
            _retornoOpcional = false;
        }

        /// <summary>
        /// Copies each argument straight into its field without any checks, so a null string stays
        /// null, unlike the String.Empty the default constructor sets. RetornoOpcional and Agrupado
        /// have no parameter and stay false, and AlbaranDeReferencia stays 0. Many neighbouring
        /// parameters share a type (strings, bools, dates), so arguments passed in the wrong order
        /// still compile; positional callers must follow this exact order, including _SoyReferencia
        /// sitting between _Activo and _Creado.
        /// </summary>
        public DistribucionVO(long _Id,
                              long _Albaran,
                              System.String _Expedicion,
                              System.String _ClienteCodigo,
                              System.String _ArticuloCodigo,
                              DistribucionTipoEn _Transito,
                              System.DateTime _Fecha,
                              int _RutaCodigo,
                              System.String _MensajeroCodigo,
                              System.String _Nombre,
                              System.String _Contacto,
                              System.String _Via,
                              System.String _Direccion,
                              System.String _Numero,
                              System.String _Piso,
                              System.String _Poblacion,
                              System.DateTime _FechaDistribucion,
                              System.String _CodigoPostal,
                              System.String _Telefono,
                              System.String _Movil,
                              System.String _Identificacion,
                              System.String _Observaciones,
                              int _Bultos,
                              bool _PortesDebido,
                              System.Decimal _Anticipo,
                              System.Decimal _Reembolso,
                              bool _SabadoEntrega,
                              bool _AcuseCon,
                              bool _RetornoCon,
                              System.Decimal _BaseImponible,
                              System.Decimal _Total,
                              System.String _UsuarioCodigo,
                              bool _Anulado,
                              EstadoPropioEn _Estado,
                              System.String _EstadoDetalle,
                              System.DateTime _EstadoFecha,
                              System.String _EstadoCentral,
                              bool _EstadoFinal,
                              bool _Rechazo,
                              System.DateTime _RechazoFechaHora,
                              decimal _Altitud,
                              decimal _Latitud,
                              decimal _Longitud,
                              System.DateTime _GeolocalizacionFecha,
                              System.String _MensajeroObservaciones,
                              System.String _DniRecepcion,
                              System.String _NombreRecepcion,
                              System.String _Referencia1,
                              System.String _Referencia2,
                              System.String _ExpedicionOrigen,
                              bool _Activo,
                              bool _SoyReferencia,
                              System.DateTime _Creado,
                              System.DateTime _Modificado,
                              System.String _Guid)
        {
            _id = _Id;
            _albaran = _Albaran;
            _expedicion = _Expedicion;
            _clientecodigo = _ClienteCodigo;
            _articulocodigo = _ArticuloCodigo;
            _transito = _Transito;
            _fecha = _Fecha;
            _rutacodigo = _RutaCodigo;
            _mensajerocodigo = _MensajeroCodigo;
            _nombre = _Nombre;
            _contacto = _Contacto;
            _via = _Via;
            _direccion = _Direccion;
            _numero = _Numero;
            _piso = _Piso;
            _poblacion = _Poblacion;
            _fechadistribucion = _FechaDistribucion;
            _codigopostal = _CodigoPostal;
            _telefono = _Telefono;
            _movil = _Movil;
            _identificacion = _Identificacion;
            _observaciones = _Observaciones;
            _bultos = _Bultos;
            _portesdebido = _PortesDebido;
            _anticipo = _Anticipo;
            _reembolso = _Reembolso;
            _sabadoentrega = _SabadoEntrega;
            _acusecon = _AcuseCon;
            _retornocon = _RetornoCon;
            _baseimponible = _BaseImponible;
            _total = _Total;
            _usuariocodigo = _UsuarioCodigo;
            _anulado = _Anulado;
            _estado = _Estado;
            _estadodetalle = _EstadoDetalle;
            _estadofecha = _EstadoFecha;
            _estadocentral = _EstadoCentral;
            _estadofinal = _EstadoFinal;
            _rechazo = _Rechazo;
            _rechazofechahora = _RechazoFechaHora;
            _altitud = _Altitud;
            _latitud = _Latitud;
            _longitud = _Longitud;
            _geolocalizacionfecha = _GeolocalizacionFecha;
            _mensajeroObservaciones = _MensajeroObservaciones;
            _dniRecepcion = _DniRecepcion;
            _nombreRecepcion = _NombreRecepcion;
            _referencia1 = _Referencia1;
            _referencia2 = _Referencia2;
            _expedicionOrigen = _ExpedicionOrigen;
            _activo = _Activo;
            _soyReferencia = _SoyReferencia;
            _creado = _Creado;
            _modificado = _Modificado;
            _guid = _Guid;
        }

        /// <summary>
        /// The field-backed properties below share one pattern: the setter stores the value and
        /// then always calls OnPropertyChanged, even when the new value equals the old one. The
        /// name is a literal string that the compiler does not check against the property, so
        /// renaming a property means updating that string as well.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; OnPropertyChanged("Id"); }
        }

        /// <summary>
        /// Int64 and the long field are the same type, so no conversion happens here.
        /// </summary>
        public Int64 Albaran
        {
            get { return _albaran; }
            set { _albaran = value; OnPropertyChanged("Albaran"); }
        }

        public System.String Expedicion
        {
            get { return _expedicion; }
            set { _expedicion = value; OnPropertyChanged("Expedicion"); }
        }

        public System.String ClienteCodigo
        {
            get { return _clientecodigo; }
            set { _clientecodigo = value; OnPropertyChanged("ClienteCodigo"); }
        }

        public System.String ArticuloCodigo
        {
            get { return _articulocodigo; }
            set { _articulocodigo = value; OnPropertyChanged("ArticuloCodigo"); }
        }


        /// <summary>
        /// Changing this also changes what TransiteEnLetras returns, but the only name passed to
        /// OnPropertyChanged here is "Transito".
        /// </summary>
        public DistribucionTipoEn Transito
        {
            get { return _transito; }
            set { _transito = value; OnPropertyChanged("Transito"); }
        }

        /// <summary>
        /// Computed from _transito on every read and mapping four cases; for example, Envio_Entrega
        /// gives "Entrega" and SolicitudRecogida_Recogida gives "Solic. Recog./Recog.".
        /// </summary>
        public String TransiteEnLetras {
            get {
                switch (_transito)
                {
                    case DistribucionTipoEn.Envio_Recogida:
                        return "Recogida";

                    case DistribucionTipoEn.Envio_Entrega:
                        return "Entrega";

                    case DistribucionTipoEn.SolicitudRecogida_Recogida:
                        return "Solic. Recog./Recog.";

                    case DistribucionTipoEn.SolicitudRecogida_Entrega:
                        return "Solic. Recog./Entrega";
                    // Any other value, such as a number cast into the enum, lands here and yields
                    // an empty string instead of throwing.
                    default:
                        return String.Empty;          
                }
            }    
        }

        /// <summary>
        /// Holds 1900-01-01 after the default constructor; nothing here checks it against
        /// FechaDistribucion or EstadoFecha.
        /// </summary>
        public System.DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; OnPropertyChanged("Fecha"); }
        }

        /// <summary>
        /// An int code defaulting to 0, unlike MensajeroCodigo, ClienteCodigo and ArticuloCodigo,
        /// which are strings.
        /// </summary>
        public int RutaCodigo
        {
            get { return _rutacodigo; }
            set { _rutacodigo = value; OnPropertyChanged("RutaCodigo"); }
        }

        public System.String MensajeroCodigo
        {
            get { return _mensajerocodigo; }
            set { _mensajerocodigo = value; OnPropertyChanged("MensajeroCodigo"); }
        }

        public System.String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; OnPropertyChanged("Nombre"); }
        }

        public System.String Contacto
        {
            get { return _contacto; }
            set { _contacto = value; OnPropertyChanged("Contacto"); }
        }

        /// <summary>
        /// The address is kept in separate parts (Via, Direccion, Numero, Piso, Poblacion,
        /// CodigoPostal); no property here combines them, so each one is set on its own and raises
        /// its own notification.
        /// </summary>
        public System.String Via
        {
            get { return _via; }
            set { _via = value; OnPropertyChanged("Via"); }
        }

        public System.String Direccion
        {
            get { return _direccion; }
            set { _direccion = value; OnPropertyChanged("Direccion"); }
        }

        public System.String Numero
        {
            get { return _numero; }
            set { _numero = value; OnPropertyChanged("Numero"); }
        }

        public System.String Piso
        {
            get { return _piso; }
            set { _piso = value; OnPropertyChanged("Piso"); }
        }

        public System.String Poblacion
        {
            get { return _poblacion; }
            set { _poblacion = value; OnPropertyChanged("Poblacion"); }
        }

        public System.DateTime FechaDistribucion
        {
            get { return _fechadistribucion; }
            set { _fechadistribucion = value; OnPropertyChanged("FechaDistribucion"); }
        }

        /// <summary>
        /// Stored as text, so a leading zero survives; "08001" kept as an int would become 8001.
        /// </summary>
        public System.String CodigoPostal
        {
            get { return _codigopostal; }
            set { _codigopostal = value; OnPropertyChanged("CodigoPostal"); }
        }

        /// <summary>
        /// No format is checked on Telefono or Movil; any text is accepted, including null passed
        /// through the full constructor.
        /// </summary>
        public System.String Telefono
        {
            get { return _telefono; }
            set { _telefono = value; OnPropertyChanged("Telefono"); }
        }

        public System.String Movil
        {
            get { return _movil; }
            set { _movil = value; OnPropertyChanged("Movil"); }
        }

        public System.String Identificacion
        {
            get { return _identificacion; }
            set { _identificacion = value; OnPropertyChanged("Identificacion"); }
        }

        public System.String Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; OnPropertyChanged("Observaciones"); }
        }

        /// <summary>
        /// Any int is accepted here, including 0 or a negative number; nothing in this class
        /// validates it.
        /// </summary>
        public int Bultos
        {
            get { return _bultos; }
            set { _bultos = value; OnPropertyChanged("Bultos"); }
        }

        /// <summary>
        /// Independent of the amount fields: setting it to true changes none of Anticipo, Reembolso
        /// or Total.
        /// </summary>
        public bool PortesDebido
        {
            get { return _portesdebido; }
            set { _portesdebido = value; OnPropertyChanged("PortesDebido"); }
        }

        /// <summary>
        /// Anticipo, Reembolso, BaseImponible and Total are stored exactly as given and none is
        /// computed from another; for example, setting BaseImponible to 100 on a fresh object
        /// leaves Total at 0.
        /// </summary>
        public System.Decimal Anticipo
        {
            get { return _anticipo; }
            set { _anticipo = value; OnPropertyChanged("Anticipo"); }
        }

        public System.Decimal Reembolso
        {
            get { return _reembolso; }
            set { _reembolso = value; OnPropertyChanged("Reembolso"); }
        }

        /// <summary>
        /// SabadoEntrega, AcuseCon and RetornoCon are independent booleans that start false;
        /// setting one does not touch the others.
        /// </summary>
        public bool SabadoEntrega
        {
            get { return _sabadoentrega; }
            set { _sabadoentrega = value; OnPropertyChanged("SabadoEntrega"); }
        }

        public bool AcuseCon
        {
            get { return _acusecon; }
            set { _acusecon = value; OnPropertyChanged("AcuseCon"); }
        }

        public bool RetornoCon
        {
            get { return _retornocon; }
            set { _retornocon = value; OnPropertyChanged("RetornoCon"); }
        }

        public System.Decimal BaseImponible
        {
            get { return _baseimponible; }
            set { _baseimponible = value; OnPropertyChanged("BaseImponible"); }
        }

        public System.Decimal Total
        {
            get { return _total; }
            set { _total = value; OnPropertyChanged("Total"); }
        }

        public System.String UsuarioCodigo
        {
            get { return _usuariocodigo; }
            set { _usuariocodigo = value; OnPropertyChanged("UsuarioCodigo"); }
        }

        /// <summary>
        /// A flag separate from Estado: setting Anulado to true leaves Estado unchanged (still
        /// DOCUMENTADO on a fresh object), and setting Estado to CANCELADO leaves Anulado false.
        /// </summary>
        public bool Anulado
        {
            get { return _anulado; }
            set { _anulado = value; OnPropertyChanged("Anulado"); }
        }

        /// <summary>
        /// As with Transito, a change here alters EstadoEnLetras too, yet only "Estado" is passed
        /// to OnPropertyChanged.
        /// </summary>
        public EstadoPropioEn Estado
        {
            get { return _estado; }
            set { _estado = value; OnPropertyChanged("Estado"); }
        }

        /// <summary>
        /// Maps each listed EstadoPropioEn value to a short fixed label on every read. The
        /// INCIDENCIA_ members get labels abbreviated with an "Inc." prefix (INCIDENCIA_RECHAZADO
        /// gives "Inc.rechazado"), and the SOLUCION_ members start with "Solución". Because the
        /// labels are literal text, an enum member without a case here shows as an empty string.
        /// </summary>
        public String EstadoEnLetras {
            get {
                switch (_estado)
                {
                    case EstadoPropioEn.DOCUMENTADO:
                        return "Documentado";

                    case EstadoPropioEn.CANCELADO:
                        return "Cancelado";
	
                    case EstadoPropioEn.TRANSMITIDO:
                        return "Transmitido";

                    case EstadoPropioEn.PROCESADO:
                        return "Procesado";

                    case EstadoPropioEn.EN_TRANSITO:
                        return "En tránsito";

                    case EstadoPropioEn.EN_REPARTO:
                        return "En reparto";

                    case EstadoPropioEn.ENTREGADO:
                        return "Entregado";

                    case EstadoPropioEn.INCIDENCIA:
                        return "Incidencia";

                    case EstadoPropioEn.EN_DEVOLUCION:
                        return "En devolución";

                    case EstadoPropioEn.EN_AGENCIA:
                        return "En agencia";

                    case EstadoPropioEn.EN_GESTION:
                        return "En gestión";

                    case EstadoPropioEn.RECANALIZADO:
                        return "Recanalización";

                    case EstadoPropioEn.RETORNADO:
                        return "Retornado";

                    case EstadoPropioEn.EN_ADUANA:
                        return "En aduana";

                    case EstadoPropioEn.DESTRUIDO:
                        return "Destruido";

                    case EstadoPropioEn.DEVUELTO:
                        return "Devuelto";

                    case EstadoPropioEn.ENTREGA_CONCERTADA:
                        return "Entrega concertada";

                    case EstadoPropioEn.SINIESTRO:
                        return "Siniestro";

                    case EstadoPropioEn.MENSAJERO_ASIGNADO:
                        return "Mensajero asignado";

                    case EstadoPropioEn.RECOGIDO:
                        return "Recogido";

                    case EstadoPropioEn.EN_RECOGIDA:
                        return "En recogida";

                    case EstadoPropioEn.ENVIO_GENERADO:
                        return "Envio generado";

                    case EstadoPropioEn.REEXPEDICION:
                        return "Re-expedición";
 
                    case EstadoPropioEn.RECOGIDA_CONCERTADA:
                        return "Recogida concertada";

                    case EstadoPropioEn.EN_ALMACEN:
                        return "En almacen";

                    case EstadoPropioEn.PC_OFICINA:
                        return "En oficina";

                    case EstadoPropioEn.PC_APP_MENSAJERO:
                        return "App mensajero";


                    case EstadoPropioEn.INCIDENCIA_DIRECCION_INCORRECTA:
                        return "Inc.direc.incorrecta";


                    case EstadoPropioEn.INCIDENCIA_AUSENTE_CERRADO:
                        return "Inc.ausencia/cerrado";


                    case EstadoPropioEn.INCIDENCIA_RECHAZADO:
                        return "Inc.rechazado";


                    case EstadoPropioEn.INCIDENCIA_FALTA_MERCANCIA:
                        return "Inc.falta merc.";


                    case EstadoPropioEn.INCIDENCIA_MERCANCIA_NO_PREPARADA:
                        return "Inc.merc.no prep.";


                    case EstadoPropioEn.INCIDENCIA_PENDIENTE_LLEGADA_DESTINO:
                        return "Inc.pend.llegada dest.";


                    case EstadoPropioEn.INCIDENCIA_MAL_CANALIZADO:
                        return "Inc.mal canaliz.";


                    case EstadoPropioEn.INCIDENCIA_REEMBOLSO_NO_DISPONIBLE:
                        return "Inc.reemb.no disp.";


                    case EstadoPropioEn.INCIDENCIA_FALTA_DE_TIEMPO:
                        return "Inc.falta de tiempo";


                    case EstadoPropioEn.INCIDENCIA_NO_ESPECIFICADA:
                        return "Inc.no espec.";


                    case EstadoPropioEn.INCIDENCIA_RETENIDO_EN_ADUANA:
                        return "Inc.retenido aduana";


                    case EstadoPropioEn.INCIDENCIA_EXCESO_DE_PESOVOLUMEN:
                        return "Inc.exc.peso/vol";


                    case EstadoPropioEn.INCIDENCIA_RECOGIDA_FALLIDA:
                        return "Inc.recog.fallida";


                    case EstadoPropioEn.INCIDENCIA_METEOROLOGIA_ADVERSA:
                        return "Inc.metodol.adversa";


                    case EstadoPropioEn.INCIDENCIA_ENTREGA_PARCIAL:
                        return "Inc.entrega parcial";


                    case EstadoPropioEn.INCIDENCIA_NO_ACEPTA_PORTES_DEBIDOS_O_REEMBOLSO:
                        return "Inc.no acepta portes deb. o reemb.";


                    case EstadoPropioEn.INCIDENCIA_MERCANCIA_EN_MAL_ESTADO_O_ROTURA:
                        return "Inc.merc.mal estado/rotura";


                    // SOLUCION on its own gives just "Solución"; the three variants below append
                    // what was changed.
                    case EstadoPropioEn.SOLUCION:
                        return "Solución";


                    case EstadoPropioEn.SOLUCION_CAMBIO_FECHA:
                        return "Solución cambio fecha";


                    case EstadoPropioEn.SOLUCION_CAMBIO_DIRECCION:
                        return "Solución cambio dir.";


                    case EstadoPropioEn.SOLUCION_CANCELACION_DE_SERVICIO:
                        return "Solución cancel. servicio";


                    // DESCONOCIDO has its own label, "Desconocido", which is distinct from the
                    // empty string the default branch returns for values that are not listed.
                    case EstadoPropioEn.DESCONOCIDO:
                        return "Desconocido";


                    case EstadoPropioEn.INFO:
                        return "Información";

                    // Reached by any value without a case; it returns an empty string instead of
                    // throwing.
                    default:
                        return String.Empty;
                }
            }        
        }
           
        /// <summary>
        /// EstadoDetalle, EstadoFecha, EstadoCentral and EstadoFinal go with Estado but are set
        /// separately; changing Estado updates none of them, so code recording a new state has to
        /// set each one it needs.
        /// </summary>
        public System.String EstadoDetalle
        {
            get { return _estadodetalle; }
            set { _estadodetalle = value; OnPropertyChanged("EstadoDetalle"); }
        }

        public System.DateTime EstadoFecha
        {
            get { return _estadofecha; }
            set { _estadofecha = value; OnPropertyChanged("EstadoFecha"); }
        }

        public System.String EstadoCentral
        {
            get { return _estadocentral; }
            set { _estadocentral = value; OnPropertyChanged("EstadoCentral"); }
        }

        /// <summary>
        /// A stored flag, not derived from Estado: a record whose Estado is ENTREGADO still reads
        /// false here until EstadoFinal is set.
        /// </summary>
        public bool EstadoFinal
        {
            get { return _estadofinal; }
            set { _estadofinal = value; OnPropertyChanged("EstadoFinal"); }
        }

        /// <summary>
        /// Rechazo and RechazoFechaHora are independent; on a default-built object, setting Rechazo
        /// to true leaves RechazoFechaHora at 1900-01-01 until it is set as well.
        /// </summary>
        public bool Rechazo
        {
            get { return _rechazo; }
            set { _rechazo = value; OnPropertyChanged("Rechazo"); }
        }

        public System.DateTime RechazoFechaHora
        {
            get { return _rechazofechahora; }
            set { _rechazofechahora = value; OnPropertyChanged("RechazoFechaHora"); }
        }

        /// <summary>
        /// No range is enforced on the coordinates, so a latitude of 200 is accepted as it is.
        /// </summary>
        public decimal Altitud
        {
            get { return _altitud; }
            set { _altitud = value; OnPropertyChanged("Altitud"); }
        }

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

        /// <summary>
        /// Kept apart from the coordinates; setting Latitud or Longitud leaves this date unchanged.
        /// </summary>
        public System.DateTime GeolocalizacionFecha
        {
            get { return _geolocalizacionfecha; }
            set { _geolocalizacionfecha = value; OnPropertyChanged("GeolocalizacionFecha"); }
        }

        /// <summary>
        /// DniRecepcion and NombreRecepcion start empty and accept any text; nothing here ties them
        /// to Identificacion or Nombre.
        /// </summary>
        public System.String DniRecepcion
        {
            get { return _dniRecepcion; }
            set { _dniRecepcion = value; OnPropertyChanged("DniRecepcion"); }
        }

        public System.String NombreRecepcion
        {
            get { return _nombreRecepcion; }
            set { _nombreRecepcion = value; OnPropertyChanged("NombreRecepcion"); }
        }

        public System.String MensajeroObservaciones
        {
            get { return _mensajeroObservaciones; }
            set { _mensajeroObservaciones = value; OnPropertyChanged("MensajeroObservaciones"); }
        }

        public System.String Referencia1
        {
            get { return _referencia1; }
            set { _referencia1 = value; OnPropertyChanged("Referencia1"); }
        }

        public System.String Referencia2
        {
            get { return _referencia2; }
            set { _referencia2 = value; OnPropertyChanged("Referencia2"); }
        }

        public System.String ExpedicionOrigen
        {
            get { return _expedicionOrigen; }
            set { _expedicionOrigen = value; OnPropertyChanged("ExpedicionOrigen"); }
        }

        /// <summary>
        /// Neither constructor takes this as an argument, so it is false after either one and
        /// becomes true only through this setter.
        /// </summary>
        public bool RetornoOpcional
        {
            get { return _retornoOpcional; }
            set { _retornoOpcional = value; OnPropertyChanged("RetornoOpcional"); }
        }

        public bool Activo
        {
            get { return _activo; }
            set { _activo = value; OnPropertyChanged("Activo"); }
        }

        public System.DateTime Creado
        {
            get { return _creado; }
            set { _creado = value; OnPropertyChanged("Creado"); }
        }

        public System.DateTime Modificado
        {
            get { return _modificado; }
            set { _modificado = value; OnPropertyChanged("Modificado"); }
        }

        /// <summary>
        /// Holds text rather than a System.Guid, so no format is checked. Inside this class the
        /// simple name Guid resolves to this property, so code here that needs the type has to
        /// write System.Guid in full.
        /// </summary>
        public System.String Guid
        {
            get { return _guid; }
            set { _guid = value; OnPropertyChanged("Guid"); }
        }

        public bool Agrupado
        {
            get { return _agrupado; }
            set { _agrupado = value; OnPropertyChanged("Agrupado"); }
        }

        /// <summary>
        /// SoyReferencia and AlbaranDeReferencia are not kept in step; setting one leaves the other
        /// as it was.
        /// </summary>
        public bool SoyReferencia
        {
            get { return _soyReferencia; }
            set { _soyReferencia = value; OnPropertyChanged("SoyReferencia"); }
        }

        /// <summary>
        /// An auto-property with no OnPropertyChanged call, so listeners are not told when it
        /// changes; neither constructor sets it, so it starts at 0.
        /// </summary>
        public long AlbaranDeReferencia { get; set; }    
        
        // Implementación de ICloneable
        public Object Clone()
        {
            // MemberwiseClone makes a shallow copy without running a constructor. Every field
            // declared in this class is a value type, an enum or an immutable string, so later
            // changes to the copy's properties leave the original unchanged. The result is typed
            // Object, so callers cast it back to DistribucionVO.
            return (DistribucionVO)this.MemberwiseClone();
        }
    }
}
