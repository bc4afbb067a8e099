/*
 * Stores one address row, tied to a LLamadaNumero, in the sqlite-net table ESTADOURBANODIRECCION,
 * with service times, flags, amounts, incident, receipt and synchronization fields. Unlike the
 * other row types, the key AppId is generated by the database, and Id is only an indexed column
 * that several rows may share. The parameterless constructor sets every column to an empty string,
 * 0, false, LLamadaTipoEn.N or 1900-01-01. The positional constructor copies each argument, AppId
 * included. Clone copies the row field by field.
 */
using System;
using SQLite;

using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.VO
{
    [Table("ESTADOURBANODIRECCION")]
    public class EstadoUrbanoDireccionAppVO : ICloneable
	{
		#region Constructores

		/// <summary>
		/// AppId starts at 0 and is filled in by sqlite-net when the row is inserted. Guid stays
		/// empty rather than generated. TiempoEspera, declared as a DateTime rather than a
		/// duration, starts at 1900-01-01 like the other dates.
		/// </summary>
		public EstadoUrbanoDireccionAppVO()
        {
			// Propiedades de la VO
			AppId = 0;
			Id = 0;
			LLamadaNumero = 0;
			DirTipo = LLamadaTipoEn.N;
			ClienteCodigo = string.Empty;
			Nombre = string.Empty;
			Contacto = string.Empty;
			Provincia = string.Empty;
			Poblacion = string.Empty;
			Pais = string.Empty;
			CodigoPostal = string.Empty;
			Via = string.Empty;
			Direccion = string.Empty;
			Numero = string.Empty;
			Piso = string.Empty;
			Telefono = string.Empty;
			Zona = string.Empty;
			Movil = string.Empty;
			Km = 0;
			Orden = 0;
			Observaciones = string.Empty;
			ServicioHora = new DateTime(1900, 1, 1);
			ServicioHoraLimite = new DateTime(1900, 1, 1);
			Finalizada = false;
			FinalizadaHora = new DateTime(1900, 1, 1);
			TiempoEspera = new DateTime(1900, 1, 1);
			ExtraRadio = false;
			LLuvia = false;
			ExcesoPeso = 0;
			ExcesoVolumen = 0;
			Sabado = false;
			UsuarioCodigo = string.Empty;
			IncidenciaCodigo = string.Empty;
			IncidenciaDescripcion = string.Empty;
			Altitud = 0;
			Latitud = 0;
			Longitud = 0;
			GeolocalizacionFecha = new DateTime(1900, 1, 1);
			DniRecepcion = string.Empty;
			MensajeroObservaciones = string.Empty;
			NombreRecepcion = string.Empty;

			// Control de sincronización entre dispositivos
			Activo = false;
			Creado = new DateTime(1900, 1, 1);
			Modificado = new DateTime(1900, 1, 1);
			Guid = string.Empty;
		}

		/// <summary>
		/// Parameters follow the property order and are assigned without checks, so null strings
		/// are stored as given. A nonzero _AppId is kept on the object until a plain sqlite-net
		/// Insert replaces it with the generated key.
		/// </summary>
		public EstadoUrbanoDireccionAppVO(
			int _AppId, long _Id, long _LLamadaNumero, LLamadaTipoEn _DirTipo, string _ClienteCodigo, string _Nombre,
			string _Contacto, string _Provincia, string _Poblacion, string _Pais, string _CodigoPostal, string _Via,
			string _Direccion, string _Numero, string _Piso, string _Telefono, string _Zona, string _Movil, 
			decimal _Km, int _Orden, string _Observaciones, DateTime _ServicioHora, DateTime _ServicioHoraLimite,
			bool _Finalizada, DateTime _FinalizadaHora, DateTime _TiempoEspera, bool _ExtraRadio, bool _LLuvia,
			decimal _ExcesoPeso, decimal _ExcesoVolumen, bool _Sabado, string _UsuarioCodigo, string _IncidenciaCodigo,
			string _IncidenciaDescripcion, decimal _Altitud, decimal _Latitud, decimal _Longitud, 
			DateTime _GeolocalizacionFecha, string _DniRecepcion, string _MensajeroObservaciones,
			string _NombreRecepcion,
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

		#endregion

		/// <summary>
		/// With AutoIncrement, SQLite generates AppId. After inserting, sqlite-net writes the new
		/// key back into this property, so the same object can then be updated or deleted by key.
		/// </summary>
		[PrimaryKey, AutoIncrement]
		public int AppId { get; set; }

		/// <summary>
		/// Indexed creates a non-unique index, so lookups by Id are indexed and several rows may
		/// hold the same Id. Only AppId is unique.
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
		/// Provincia, Pais and Via are declared with 3 characters and Zona with 5. SQLite does not
		/// enforce these sizes, so longer values are stored as given.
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

		public decimal Km { get; set; }

		public int Orden { get; set; }

		[MaxLength(128)]
		public string Observaciones { get; set; }

		public DateTime ServicioHora { get; set; }

		public DateTime ServicioHoraLimite { get; set; }

		public bool Finalizada { get; set; }

		public DateTime FinalizadaHora { get; set; }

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
		/// Every property is a value type, an enum, a DateTime or a string, so the MemberwiseClone
		/// copy shares no mutable state with the source. The copy keeps AppId and Id. A plain
		/// sqlite-net Insert of the copy gets a new AppId, while the repeated Id is allowed by the
		/// non-unique index.
		/// </summary>
		public object Clone()
        {
            return (EstadoUrbanoDireccionAppVO)this.MemberwiseClone();
        }
	}
}
