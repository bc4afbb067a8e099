/*
 * Defines the sqlite-net row for the DISTRIBUCIONES table on the device: one delivery with
 * addressee, amounts, status, position and synchronization fields. An instance starts from one of
 * two constructors. The parameterless one fills every string, number, flag, enum and date with a
 * fixed default. The positional one copies its arguments one to one. Clone returns a
 * field-by-field copy that can be edited without touching the source. The DistribucionTipoEn and
 * EstadoPropioEn enums come from the Solsarex.FACT.WebApi2.VO namespace, so these columns use the
 * same values as that layer.
 */
using System;

using SQLite;

using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.VO
{
    [Table("DISTRIBUCIONES")]
    public class DistribucionAppVO : ICloneable
	{
		#region Constructores
		/// <summary>
		/// Strings start as string.Empty rather than null, so reading a property of a fresh row,
		/// such as Nombre.Length, does not throw. Dates start at 1900-01-01 as a fixed default.
		/// Guid stays empty here, unlike EstadoDistribucionAppVO, which generates one in its
		/// parameterless constructor. Agrupado, EsReferencia and AlbaranDeReferencia are not
		/// assigned and keep false, false and 0.
		/// </summary>
		public DistribucionAppVO()
        {
            // Propiedades de la VO
            Id = 0;
            Albaran = 0;
            Expedicion = string.Empty;
            ClienteCodigo = string.Empty;
            ArticuloCodigo = string.Empty;
            Transito = DistribucionTipoEn.N;
            Fecha = new DateTime(1900, 1, 1);
            RutaCodigo = 0;
            MensajeroCodigo = string.Empty;
            Nombre = string.Empty;
            Contacto = string.Empty;
            Via = string.Empty;
            Direccion = string.Empty;
            Numero = string.Empty;
            Piso = string.Empty;
            Poblacion = string.Empty;
            FechaDistribucion = new DateTime(1900, 1, 1);
            CodigoPostal = string.Empty;
            Telefono = string.Empty;
            Movil = string.Empty;
            Identificacion = string.Empty;
            Observaciones = string.Empty;
            Bultos = 0;
            PortesDebido = false;
            Anticipo = 0;
            Reembolso = 0;
            SabadoEntrega = false;
            AcuseCon = false;
            RetornoCon = false;
            BaseImponible = 0;
            Total = 0;
            UsuarioCodigo = string.Empty;
            Anulado = false;
            Estado = EstadoPropioEn.PtePreparar;
            EstadoDetalle = string.Empty;
            EstadoFecha = new DateTime(1900, 1, 1);
            EstadoCentral = string.Empty;
            EstadoFinal = false;
            Rechazo = false;
            RechazoFechaHora = new DateTime(1900, 1, 1);
            Altitud = 0;
            Latitud = 0;
            Longitud = 0;
            GeolocalizacionFecha = new DateTime(1900, 1, 1);
            MensajeroObservaciones = string.Empty;
            DniRecepcion = string.Empty;
            NombreRecepcion = string.Empty;
            Referencia1 = string.Empty;
            Referencia2 = string.Empty;
            ExpedicionOrigen = string.Empty;
            RetornoOpcional = false;

            // Control de sincronización entre dispositivos
            Activo = false;
            Creado = new DateTime(1900, 1, 1);
            Modificado = new DateTime(1900, 1, 1);
            Guid = string.Empty;
        }

        /// <summary>
        /// Takes one argument per column, in the same order as the properties, and assigns each
        /// without checks. Null strings or any DateTime value are stored as given. Swapping two
        /// arguments of the same type, such as _Nombre and _Contacto, compiles without error.
        /// Agrupado, EsReferencia and AlbaranDeReferencia are not parameters and stay at false,
        /// false and 0.
        /// </summary>
        public DistribucionAppVO(
			long _Id, 
			long _Albaran,
			string _Expedicion,
			string _ClienteCodigo,
			string _ArticuloCodigo,
			DistribucionTipoEn _Transito,
			DateTime _Fecha,
			int _RutaCodigo,
			string _MensajeroCodigo,
			string _Nombre, 
			string _Contacto, 
			string _Via, 
			string _Direccion, 
			string _Numero, 
			string _Piso,
			string _Poblacion,
            DateTime _FechaDistribucion,
			string _CodigoPostal, 
			string _Telefono, 
            string _Movil,
            string _Identificacion,
			string _Observaciones, 
			int _Bultos, 
			bool _PortesDebido,
            decimal _Anticipo,
            decimal _Reembolso, 
			bool _SabadoEntrega,
			bool _AcuseCon,
			bool _RetornoCon,
			decimal _BaseImponible, 
			decimal _Total, 
			string _UsuarioCodigo, 
			bool _Anulado,
			EstadoPropioEn _Estado,
			string _EstadoDetalle, 
			DateTime _EstadoFecha, 
			string _EstadoCentral, 
			bool _EstadoFinal,
            bool _Rechazo,
            DateTime _RechazoFechaHora,
            decimal _Altitud, 
			decimal _Latitud, 
			decimal _Longitud,
			DateTime _GeolocalizacionFecha,
			string _MensajeroObservaciones,
			string _DniRecepcion,
			string _NombreRecepcion,
			string _Referencia1, 
			string _Referencia2,
            string _ExpedicionOrigen,
            bool _RetornoOpcional,
			bool _Activo, 
			DateTime _Creado,
			DateTime _Modificado,
			string _Guid)
		{
			Id = _Id;
			Albaran = _Albaran;
			Expedicion = _Expedicion;
			ClienteCodigo = _ClienteCodigo;
			ArticuloCodigo = _ArticuloCodigo;
			Transito = _Transito;
			Fecha = _Fecha;
			RutaCodigo = _RutaCodigo;
			MensajeroCodigo = _MensajeroCodigo;
			Nombre = _Nombre;
			Contacto = _Contacto;
			Via = _Via;
			Direccion = _Direccion;
			Numero = _Numero;
			Piso = _Piso;
			Poblacion = _Poblacion;
			FechaDistribucion = _FechaDistribucion;
			CodigoPostal = _CodigoPostal;
			Telefono = _Telefono;
			Movil = _Movil;
			Identificacion = _Identificacion;
			Observaciones = _Observaciones;
			Bultos = _Bultos;
			PortesDebido = _PortesDebido;
			Anticipo = _Anticipo;
			Reembolso = _Reembolso;
			SabadoEntrega = _SabadoEntrega;
			AcuseCon = _AcuseCon;
			RetornoCon = _RetornoCon;
			BaseImponible = _BaseImponible;
			Total = _Total;
			UsuarioCodigo = _UsuarioCodigo;
			Anulado = _Anulado;
			Estado = _Estado;
			EstadoDetalle = _EstadoDetalle;
			EstadoFecha = _EstadoFecha;
			EstadoCentral = _EstadoCentral;
			EstadoFinal = _EstadoFinal;
			Rechazo = _Rechazo;
			RechazoFechaHora = _RechazoFechaHora;
			Altitud = _Altitud;
			Latitud = _Latitud;
			Longitud = _Longitud;
			GeolocalizacionFecha = _GeolocalizacionFecha;
			MensajeroObservaciones = _MensajeroObservaciones;
			DniRecepcion = _DniRecepcion;
			NombreRecepcion = _NombreRecepcion;
			Referencia1 = _Referencia1;
			Referencia2 = _Referencia2;
			ExpedicionOrigen = _ExpedicionOrigen;
			RetornoOpcional = _RetornoOpcional;
			Activo = _Activo;
			Creado = _Creado;
			Modificado = _Modificado;
			Guid = _Guid;
		}

        #endregion

        /// <summary>
        /// Id is the primary key without AutoIncrement, so the caller must supply it. Inserting a
        /// second row with an Id already stored violates the key, while sqlite-net's
        /// InsertOrReplace overwrites the existing row instead.
        /// </summary>
        [PrimaryKey]
        public long Id { get; set; }

        public long Albaran { get; set; }
        /// <summary>
        /// sqlite-net writes each MaxLength value into the declared column type when it creates the
        /// table. SQLite itself does not reject longer strings, so these limits hold only where
        /// other code checks them.
        /// </summary>
        [MaxLength(50)]
        public string Expedicion { get; set; }

        [MaxLength(8)]
        public string ClienteCodigo { get; set; }

        [MaxLength(5)]
        public string ArticuloCodigo { get; set; }

        public DistribucionTipoEn Transito { get; set; }

        public DateTime Fecha { get; set; }

        public int RutaCodigo { get; set; }

        [MaxLength(5)]
        public string MensajeroCodigo { get; set; }

        [MaxLength(100)]
        public string Nombre { get; set; }

        [MaxLength(100)]
        public string Contacto { get; set; }

        [MaxLength(3)]
        public string Via { get; set; }

        [MaxLength(100)]
        public string Direccion { get; set; }

        [MaxLength(10)]
        public string Numero { get; set; }

        [MaxLength(10)]
        public string Piso { get; set; }

        [MaxLength(100)]
        public string Poblacion { get; set; }

        public DateTime FechaDistribucion { get; set; }

        [MaxLength(10)]
        public string CodigoPostal { get; set; }

        [MaxLength(30)]
        public string Telefono { get; set; }

        [MaxLength(30)]
        public string Movil { get; set; }

        [MaxLength(50)]
        public string Identificacion { get; set; }

        [MaxLength(300)]
        public string Observaciones { get; set; }

        public int Bultos { get; set; }

        public bool PortesDebido { get; set; }

        public decimal Anticipo { get; set; }

        public decimal Reembolso { get; set; }

        public bool SabadoEntrega { get; set; }

        public bool AcuseCon { get; set; }

        public bool RetornoCon { get; set; }

        public decimal BaseImponible { get; set; }

        public decimal Total { get; set; }

        [MaxLength(32)]
        public string UsuarioCodigo { get; set; }

        public bool Anulado { get; set; }

        /// <summary>
        /// Estado, EstadoDetalle, EstadoFecha, EstadoCentral and EstadoFinal appear with the same
        /// types in EstadoDistribucionAppVO, so status values can be copied between the two row
        /// types member by member.
        /// </summary>
        public EstadoPropioEn Estado { get; set; }

        [MaxLength(500)]
        public string EstadoDetalle { get; set; }

        public DateTime EstadoFecha { get; set; }

        [MaxLength(500)]
        public string EstadoCentral { get; set; }

        public bool EstadoFinal { get; set; }

        public bool Rechazo { get; set; }

        public DateTime RechazoFechaHora { get; set; }

        public decimal Altitud { get; set; }

        public decimal Latitud { get; set; }

        public decimal Longitud { get; set; }

        public DateTime GeolocalizacionFecha { get; set; }

        [MaxLength(128)]
        public string MensajeroObservaciones { get; set; }

        [MaxLength(24)]
        public string DniRecepcion { get; set; }

        [MaxLength(128)]
        public string NombreRecepcion { get; set; }

        [MaxLength(30)]
        public string Referencia1 { get; set; }

        [MaxLength(30)]
        public string Referencia2 { get; set; }

        [MaxLength(50)]
        public string ExpedicionOrigen { get; set; }

        public bool RetornoOpcional { get; set; }

        public bool Activo { get; set; }

        public DateTime Creado { get; set; }

        public DateTime Modificado { get; set; }

        /// <summary>
        /// MaxLength(32) matches a Guid formatted with "N": 32 hex digits without hyphens, as the
        /// parameterless constructor of EstadoDistribucionAppVO produces.
        /// </summary>
        [MaxLength(32)]
        public string Guid { get; set; }

        /// <summary>
        /// These three properties carry no Ignore attribute, so sqlite-net maps them as columns
        /// like the rest. Neither constructor sets them, so every new instance has false, false and
        /// 0 until they are assigned.
        /// </summary>
        public bool Agrupado { get; set; }
        public bool EsReferencia { get; set; }
        public long AlbaranDeReferencia { get; set; }

        /// <summary>
        /// MemberwiseClone copies each backing field. Every field here is a value type, an enum, a
        /// DateTime or an immutable string. Setting the copy's Nombre to "X" therefore leaves the
        /// original's Nombre as it was. The copy keeps the same Id, so inserting it as a new row
        /// collides with the source's primary key.
        /// </summary>
        public object Clone()
        {
            return (DistribucionAppVO)this.MemberwiseClone();
        }
    }
}
