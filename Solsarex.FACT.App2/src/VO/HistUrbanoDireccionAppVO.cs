/*
 * Maps one address record, tied to the call number in LLamadaNumero, to a row of the
 * HISTURBANODIRECCIONES table through sqlite-net. Each row gets its own generated key in AppId. Id
 * is a separate value supplied by the caller; it is indexed but not unique, so several rows may
 * share one Id. The parameterless constructor gives every property a non-null starting value, the
 * long constructor copies its arguments in order, and Clone makes a field-by-field copy. None of
 * these depends on another being called first.
 */
using System;

using SQLite;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.VO
{
    /// <summary>
    /// The fixed table name keeps the storage stable if the class is renamed, while each property
    /// name still becomes its column name.
    /// </summary>
    [Table("HISTURBANODIRECCIONES")]
    public class HistUrbanoDireccionAppVO : ICloneable
    {
        /// <summary>
        /// Sets every string to empty, every number to zero, every flag to false, DirTipo to
        /// LLamadaTipoEn.Recogida and every DateTime to the same fixed early value, so a new
        /// instance has no null members.
        /// </summary>
        public HistUrbanoDireccionAppVO()
        {
            this.AppId = 0;
            this.Id = 0;
            this.LLamadaNumero = 0;
            this.DirTipo = LLamadaTipoEn.Recogida;
            this.ClienteCodigo = string.Empty;
            this.Nombre = string.Empty;
            this.Contacto = string.Empty;
            this.Provincia = string.Empty;
            this.Poblacion = string.Empty;
            this.Pais = string.Empty;
            this.CodigoPostal = string.Empty;
            this.Via = string.Empty;
            this.Direccion = string.Empty;
            this.Numero = string.Empty;
            this.Piso = string.Empty;
            this.Telefono = string.Empty;
            this.Zona = string.Empty;
            this.Movil = string.Empty;
            this.Km = 0;
            this.Orden = 0;
            this.Observaciones = string.Empty;
            // ServicioHora, ServicioHoraLimite, FinalizadaHora, TiempoEspera,
            // GeolocalizacionFecha, Creado and Modificado all start at this one fixed value rather
            // than DateTime.MinValue. A test for an unset time has to compare with it.
            this.ServicioHora = new DateTime(1900, 1, 1);
            this.ServicioHoraLimite = new DateTime(1900, 1, 1);
            this.Finalizada = false;
            this.FinalizadaHora = new DateTime(1900, 1, 1);
            this.TiempoEspera = new DateTime(1900, 1, 1);
            this.ExtraRadio = false;
            this.LLuvia = false;

            this.ExcesoPeso = 0;
            this.ExcesoVolumen = 0;
            this.Sabado = false;
            this.UsuarioCodigo = string.Empty;
            
            this.IncidenciaCodigo = string.Empty;
            this.IncidenciaDescripcion = string.Empty;

            this.Altitud = 0;
            this.Latitud = 0;
            this.Longitud = 0;
            this.GeolocalizacionFecha = new DateTime(1900, 1, 1);
            this.DniRecepcion = string.Empty;

            this.MensajeroObservaciones = string.Empty;
            this.NombreRecepcion = string.Empty;

            this.Activo = false;
            this.Creado = new DateTime(1900, 1, 1);
            this.Modificado = new DateTime(1900, 1, 1);
            this.Guid = string.Empty;
        }

        /// <summary>
        /// Copies each of the forty-five arguments straight into its property with no checks, so
        /// nulls and strings longer than their MaxLength pass through unchanged. DniRecepcion comes
        /// before MensajeroObservaciones and NombreRecepcion in the list. The long runs of string,
        /// decimal, bool and DateTime parameters mean a swapped pair still compiles, so callers
        /// must keep this exact order.
        /// </summary>
        public HistUrbanoDireccionAppVO(int _AppId, long _Id, long _LLamadaNumero, LLamadaTipoEn _DirTipo, string _ClienteCodigo, string _Nombre, string _Contacto, string _Provincia, string _Poblacion, string _Pais, string _CodigoPostal, string _Via, string _Direccion, string _Numero, string _Piso, string _Telefono, string _Zona, string _Movil, decimal _Km, int _Orden, string _Observaciones, DateTime _ServicioHora, DateTime _ServicioHoraLimite, bool _Finalizada, DateTime _FinalizadaHora, DateTime _TiempoEspera, bool _ExtraRadio, bool _LLuvia, decimal _ExcesoPeso, decimal _ExcesoVolumen, bool _Sabado, string _UsuarioCodigo, string _IncidenciaCodigo, string _IncidenciaDescripcion, decimal _Altitud, decimal _Latitud, decimal _Longitud, DateTime _GeolocalizacionFecha, string _DniRecepcion, string _MensajeroObservaciones, string _NombreRecepcion, bool _Activo, DateTime _Creado, DateTime _Modificado, string _Guid)
        {
            this.AppId = _AppId;
            this.Id = _Id;
            this.LLamadaNumero = _LLamadaNumero;
            this.DirTipo = _DirTipo;
            this.ClienteCodigo = _ClienteCodigo;
            this.Nombre = _Nombre;
            this.Contacto = _Contacto;
            this.Provincia = _Provincia;
            this.Poblacion = _Poblacion;
            this.Pais = _Pais;
            this.CodigoPostal = _CodigoPostal;
            this.Via = _Via;
            this.Direccion = _Direccion;
            this.Numero = _Numero;
            this.Piso = _Piso;
            this.Telefono = _Telefono;
            this.Zona = _Zona;
            this.Movil = _Movil;
            this.Km = _Km;
            this.Orden = _Orden;
            this.Observaciones = _Observaciones;
            this.ServicioHora = _ServicioHora;
            this.ServicioHoraLimite = _ServicioHoraLimite;
            this.Finalizada = _Finalizada;
            this.FinalizadaHora = _FinalizadaHora;
            this.TiempoEspera = _TiempoEspera;
            this.ExtraRadio = _ExtraRadio;
            this.LLuvia = _LLuvia;
            this.ExcesoPeso = _ExcesoPeso;
            this.ExcesoVolumen = _ExcesoVolumen;
            this.Sabado = _Sabado;
            this.UsuarioCodigo = _UsuarioCodigo;
            this.IncidenciaCodigo = _IncidenciaCodigo;
            this.IncidenciaDescripcion = _IncidenciaDescripcion;
            this.Altitud = _Altitud;
            this.Latitud = _Latitud;
            this.Longitud = _Longitud;
            this.GeolocalizacionFecha = _GeolocalizacionFecha;
            this.DniRecepcion = _DniRecepcion;
            this.MensajeroObservaciones = _MensajeroObservaciones;
            this.NombreRecepcion = _NombreRecepcion;
            this.Activo = _Activo;
            this.Creado = _Creado;
            this.Modificado = _Modificado;
            this.Guid = _Guid;
        }

        /// <summary>
        /// With [PrimaryKey, AutoIncrement], an Insert leaves the key to SQLite and sqlite-net
        /// writes the new value back into AppId. For example, two fresh objects with the same Id
        /// inserted one after the other receive distinct AppId values, such as 1 and 2.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int AppId { get; set; }

        /// <summary>
        /// [Indexed] builds a non-unique index on Id, which speeds up lookups by Id but allows
        /// duplicates. AppId, not Id, is the key sqlite-net uses to match a row for Update and
        /// Delete.
        /// </summary>
        [Indexed]
        public long Id { get; set; }
        public long LLamadaNumero { get; set; }
        public LLamadaTipoEn DirTipo { get; set; }
        [MaxLength(8)]
        public string ClienteCodigo { get; set; }
        [MaxLength(100)]
        public string Nombre { get; set; }
        [MaxLength(100)]
        public string Contacto { get; set; }
        /// <summary>
        /// Provincia, Pais and Via are declared with room for three characters each, far shorter
        /// than the free-text columns around them.
        /// </summary>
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
        /// Km, ExcesoPeso, ExcesoVolumen and the three coordinates are decimal, which sqlite-net
        /// binds as double. Values read back may show small rounding differences from what was
        /// written.
        /// </summary>
        public decimal Km { get; set; }
        public int Orden { get; set; }
        [MaxLength(128)]
        public string Observaciones { get; set; }
        public DateTime ServicioHora { get; set; }
        public DateTime ServicioHoraLimite { get; set; }
        public bool Finalizada { get; set; }
        public DateTime FinalizadaHora { get; set; }
        /// <summary>
        /// TiempoEspera is typed as a DateTime, not a TimeSpan, and starts at the same fixed value
        /// as the other dates.
        /// </summary>
        public DateTime TiempoEspera { get; set; }
        public bool ExtraRadio { get; set; }
        public bool LLuvia { get; set; }

        public decimal ExcesoPeso { get; set; }
        public decimal ExcesoVolumen { get; set; }
        public bool Sabado { get; set; }
        [MaxLength(32)]
        public string UsuarioCodigo { get; set; }

        [MaxLength(5)]
        public string IncidenciaCodigo { get; set; }
        [MaxLength(256)]
        public string IncidenciaDescripcion { get; set; }

        public decimal Altitud { get; set; }
        public decimal Latitud { get; set; }
        public decimal Longitud { get; set; }
        public DateTime GeolocalizacionFecha { get; set; }
        [MaxLength(24)]
        public string DniRecepcion { get; set; }

        [MaxLength(128)]
        public string MensajeroObservaciones { get; set; }
        [MaxLength(128)]
        public string NombreRecepcion { get; set; }

        public bool Activo { get; set; }
        public DateTime Creado { get; set; }
        public DateTime Modificado { get; set; }
        [MaxLength(32)]
        public string Guid { get; set; }

        /// <summary>
        /// Returns a shallow copy. Every property is a value type or an immutable string, so the
        /// copy and the original change independently, including AppId.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

    }

}
