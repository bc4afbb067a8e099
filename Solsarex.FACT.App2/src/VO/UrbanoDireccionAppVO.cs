using SQLite;
using System;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.VO
{
    /// <summary>
    /// Value Object para SQLite, que tiene la información de las direcciones de los clientes.
    /// </summary>
    [Table("URBANODIRECCIONES")]
    public class UrbanoDireccionAppVO : ICloneable
    {
        /// <summary>
        /// Leaves no string null and no date unset, so a freshly built record can be saved and
        /// compared without null checks. Every date starts at 1 January 1900, the value the
        /// property comments treat as "no time".
        /// </summary>
        public UrbanoDireccionAppVO()
        {
            // AppId is neither key nor index, so nothing in the table keeps it unique.
            AppId = 0;
            // Id is the primary key without AutoIncrement, so it must be assigned before insert.
            // Two records left at 0 collide on the key.
            Id = 0;
            LLamadaNumero = 0;
            DirTipo = LLamadaTipoEn.Desconocido;
            ClienteCodigo = String.Empty;
            Nombre = String.Empty;
            Contacto = String.Empty;
            Provincia = String.Empty;
            Poblacion = String.Empty;
            Pais = String.Empty;
            CodigoPostal = String.Empty;
            Via = String.Empty;
            Direccion = String.Empty;
            Numero = String.Empty;
            Piso = String.Empty;
            Telefono = String.Empty;
            Zona = String.Empty;
            Movil = String.Empty;
            Km = 0;
            Orden = 0;
            Observaciones = String.Empty;
            // Both service times share the 1900-01-01 sentinel. Any check for "has a scheduled
            // time" must compare against this exact date, not DateTime.MinValue.
            ServicioHora = new DateTime(1900, 1, 1);
            ServicioHoraLimite = new DateTime(1900, 1, 1);
            Finalizada = false;
            // FinalizadaHora and TiempoEspera start at the same value, in line with the rule that
            // both must match once the service is finished.
            FinalizadaHora = new DateTime(1900, 1, 1);
            TiempoEspera = new DateTime(1900, 1, 1);
            ExtraRadio = false;
            LLuvia = false;
            ExcesoPeso = 0;
            ExcesoVolumen = 0;
            Sabado = false;
            UsuarioCodigo = String.Empty;
            IncidenciaCodigo = String.Empty;
            IncidenciaDescripcion = String.Empty;
            Altitud = 0;
            Latitud = 0;
            Longitud = 0;
            GeolocalizacionFecha = new DateTime(1900, 1, 1);
            DniRecepcion = String.Empty;
            MensajeroObservaciones = String.Empty;
            NombreRecepcion = String.Empty;
            Activo = false;
            Creado = new DateTime(1900, 1, 1);
            Modificado = new DateTime(1900, 1, 1);
            Guid = String.Empty;
        }

        /// <summary>
        /// Copies every argument as given, with no null or length checks. A null string passed here
        /// stays null, unlike with the parameterless constructor.
        /// </summary>
        public UrbanoDireccionAppVO(int _AppId, long _Id, long _LLamadaNumero, LLamadaTipoEn _DirTipo,
                                string _ClienteCodigo, string _Nombre, string _Contacto,
                                string _Provincia, string _Poblacion, string _Pais, string _CodigoPostal,
                                string _Via, string _Direccion, string _Numero, string _Piso,
                                string _Telefono, string _Zona, string _Movil,
                                decimal _Km, int _Orden, string _Observaciones,
                                DateTime _ServicioHora, DateTime _ServicioHoraLimite,
                                bool _Finalizada, DateTime _FinalizadaHora, DateTime _TiempoEspera,
                                bool _ExtraRadio, bool _LLuvia, decimal _ExcesoPeso, decimal _ExcesoVolumen, bool _Sabado,
                                string _UsuarioCodigo, string _IncidenciaCodigo, string _IncidenciaDescripcion,
                                decimal _Altitud, decimal _Latitud, decimal _Longitud, DateTime _GeolocalizacionFecha,
                                string _DniRecepcion, string _MensajeroObservaciones, string _NombreRecepcion,
                                bool _Activo, DateTime _Creado, DateTime _Modificado, string _Guid)
        {
            AppId = _AppId;
            Id = _Id;
            LLamadaNumero = _LLamadaNumero;
            DirTipo = _DirTipo;
            ClienteCodigo = _ClienteCodigo;
            Nombre = _Nombre;
            Contacto = _Contacto;
            Provincia = _Provincia;
            Poblacion = _Poblacion;
            Pais = _Pais;
            CodigoPostal = _CodigoPostal;
            Via = _Via;
            Direccion = _Direccion;
            Numero = _Numero;
            Piso = _Piso;
            Telefono = _Telefono;
            Zona = _Zona;
            Movil = _Movil;
            Km = _Km;
            Orden = _Orden;
            Observaciones = _Observaciones;
            ServicioHora = _ServicioHora;
            ServicioHoraLimite = _ServicioHoraLimite;
            Finalizada = _Finalizada;
            FinalizadaHora = _FinalizadaHora;
            TiempoEspera = _TiempoEspera;
            ExtraRadio = _ExtraRadio;
            LLuvia = _LLuvia;
            ExcesoPeso = _ExcesoPeso;
            ExcesoVolumen = _ExcesoVolumen;
            Sabado = _Sabado;
            UsuarioCodigo = _UsuarioCodigo;
            IncidenciaCodigo = _IncidenciaCodigo;
            IncidenciaDescripcion = _IncidenciaDescripcion;
            Altitud = _Altitud;
            Latitud = _Latitud;
            Longitud = _Longitud;
            GeolocalizacionFecha = _GeolocalizacionFecha;
            DniRecepcion = _DniRecepcion;
            MensajeroObservaciones = _MensajeroObservaciones;
            NombreRecepcion = _NombreRecepcion;
            Activo = _Activo;
            Creado = _Creado;
            Modificado = _Modificado;
            Guid = _Guid;
        }

        /// <summary>
        /// Identificador interno del registro en la App.
        /// </summary>
        public int AppId { get; set; }

        /// <summary>
        /// Id de la tabla. 
        /// En este caso no incrementamos en servidor, sino que obtenemos el Id incremental.
        /// Por eso es importante agregar la clave PrimaryKey a este valor.
        /// </summary>
        [Indexed, PrimaryKey]
        public long Id { get; set; }

        /// <summary>
        /// Aunque normalmente la dirección de la llamada será diferente al cliente
        /// por lo que guardamos la información de la llamada si es que la hay. 
        /// </summary>
        public long LLamadaNumero { get; set; }

        /// <summary>
        /// SQLite-net stores enums as their integer value by default. Renumbering or reordering
        /// LLamadaTipoEn members would change the meaning of rows already saved.
        /// </summary>
        public LLamadaTipoEn DirTipo { get; set; }

        /// <summary>
        /// SQLite ignores declared column lengths, so MaxLength only shapes the column declaration.
        /// Longer strings are still stored unless checked elsewhere.
        /// </summary>
        [MaxLength(8)]
        public string ClienteCodigo { get; set; }

        [MaxLength(100)]
        public string Nombre { get; set; }

        [MaxLength(100)]
        public string Contacto { get; set; }

        [MaxLength(3)]
        public string Provincia { get; set; }

        [MaxLength(100)]
        public string Poblacion { get; set; }

        [MaxLength(3)]
        public string Pais { get; set; }

        [MaxLength(10)]
        public string CodigoPostal { get; set; }

        [MaxLength(3)]
        public string Via { get; set; }

        [MaxLength(100)]
        public string Direccion { get; set; }

        [MaxLength(10)]
        public string Numero { get; set; }

        [MaxLength(10)]
        public string Piso { get; set; }

        [MaxLength(30)]
        public string Telefono { get; set; }

        [MaxLength(5)]
        public string Zona { get; set; }

        [MaxLength(30)]
        public string Movil { get; set; }

        /// <summary>
        /// Km de la entrega o recogida (según sea ida o vuelta).
        /// </summary>
        public decimal Km { get; set; }

        /// <summary>
        /// Apunte interno de la App,  para saber en que orden hemos de hacer las entregas
        /// o recogidas según nuestra ruta.
        /// </summary>
        public int Orden { get; set; }

        /// <summary>
        /// Length caps here and below follow the same rule: they are declarations, and the database
        /// does not truncate or reject longer text.
        /// </summary>
        [MaxLength(128)]
        public string Observaciones { get; set; }

        /// <summary>
        /// Hora concreta en la que debemos estar en la dirección. En caso de no tener hora,
        /// el dato será el 01/01/1900.
        /// </summary>
        public DateTime ServicioHora { get; set; }

        /// <summary>
        /// Hora limite para llevar o recoger el servicio. En caso de no tener hora,
        /// el dato será el 01/01/1900.
        /// </summary>
        public DateTime ServicioHoraLimite { get; set; }

        /// <summary>
        /// Si el servicio ya ha sido finalizado.
        /// </summary>
        public bool Finalizada { get; set; }

        /// <summary>
        /// Hora en que se finalizada este servicio, sea entrega o recogida.
        /// El dato de la hora de finalización y el de TiempoEspera deben ser los mismos,
        /// para poder registran toda la finalización de servicio.
        /// </summary>
        public DateTime FinalizadaHora { get; set; }

        /// <summary>
        /// Kept as a DateTime rather than a duration. It is meant to hold the same value as
        /// FinalizadaHora when a service is closed.
        /// </summary>
        public DateTime TiempoEspera { get; set; }

        /// <summary>
        /// Si estamos fuera de la población.
        /// </summary>
        public bool ExtraRadio { get; set; }

        /// <summary>
        /// Si hemos tenido alguna incidencia debido a alguna lluvia
        /// en esta recogida o entrega.
        /// </summary>
        public bool LLuvia { get; set; }

        /// <summary>
        /// Decimal properties are written by SQLite-net to a floating-point column. Values read
        /// back may differ slightly from the decimals assigned, for example in Km, Latitud or
        /// Longitud.
        /// </summary>
        public decimal ExcesoPeso { get; set; }

        public decimal ExcesoVolumen { get; set; }

        public bool Sabado { get; set; }

        /// <summary>
        /// Usuario que ha diligenciado esta entrega.
        /// </summary>
        [MaxLength(32)]
        public string UsuarioCodigo { get; set; }

        [MaxLength(5)]
        public string IncidenciaCodigo { get; set; }

        [MaxLength(256)]
        public string IncidenciaDescripcion { get; set; }

        /// <summary>
        /// Altitud, Latitud and Longitud start at 0. A 0,0 position with GeolocalizacionFecha still
        /// at 1900-01-01 means no fix was recorded.
        /// </summary>
        public decimal Altitud { get; set; }

        public decimal Latitud { get; set; }

        public decimal Longitud { get; set; }

        public DateTime GeolocalizacionFecha { get; set; }

        /// <summary>
        /// Este documento es necesario cuando hemos tenido una incidencia.
        /// El cliente siempre correrá con los gastos de una incidencia.
        /// </summary>
        [MaxLength(24)]
        public string DniRecepcion { get; set; }

        /// <summary>
        /// Esta observación es necesaria cuando hemos tenido una incidencia.
        /// Será un campo de texto, que en este caso NO es obligatorio.
        /// </summary>
        [MaxLength(128)]
        public string MensajeroObservaciones { get; set; }

        /// <summary>
        /// Este campo NO es obligatorio, aunque debería ser obligatorio.
        /// En caso de haber incidencia de entrega, es necesario el nombre de la persona que ha recibido el servicio.
        /// </summary>
        [MaxLength(128)]
        public string NombreRecepcion { get; set; }

        /// <summary>
        /// Si este registro está activo todavía o ya no se use más.
        /// </summary>
        public bool Activo { get; set; }

        /// <summary>
        /// Fecha de creación del servicio.
        /// </summary>
        public DateTime Creado { get; set; }

        /// <summary>
        /// Fecha de modificación del servicio, también la hora.
        /// </summary>
        public DateTime Modificado { get; set; }

        /// <summary>
        /// Información GUID del registro, que generamos cuando entra en la tabla.
        /// <code>p.Ej. C322FF90-71AF-4244-B64E-275FCDAFAE4F</code>
        /// </summary>
        [MaxLength(32)]
        public string Guid { get; set; }

        /// <summary>
        /// Método para clonar el objeto, para hacer comparaciones y no saturar el sistema.
        /// </summary>
        public object Clone()
        {
            // The copy is shallow. Every field is a value type, an enum, a DateTime or an
            // immutable string, so changing the clone never alters the original. Adding a
            // reference-type property would break this and need a deep copy.
            return this.MemberwiseClone();
        }
    }
}
