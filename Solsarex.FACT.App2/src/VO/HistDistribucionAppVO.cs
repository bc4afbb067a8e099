/*
 * Defines one row of the HISTDISTRIBUCIONES table in the app's local SQLite store, which
 * sqlite-net maps from the public properties of HistDistribucionAppVO. The class only holds data.
 * The parameterless constructor gives the constructor-managed properties a known non-null starting
 * state, the long constructor copies each argument straight into its property, and Clone makes a
 * field-by-field copy. No member reads or changes state kept by another, so the only order needed
 * is to build the object before it is saved or read.
 */
using System;
using Solsarex.FACT.WebApi2.VO;

using SQLite;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.App2.VO
{
    /// <summary>
    /// The table name is fixed by this attribute, so renaming the class keeps its rows in the same
    /// table. The property names still become the column names, so renaming a property changes
    /// which column it maps to.
    /// </summary>
    [Table("HISTDISTRIBUCIONES")]
    public class HistDistribucionAppVO : ICloneable
    {
        /// <summary>
        /// Sets every string to empty instead of null, every number and flag to zero or false,
        /// every date to one fixed DateTime, and Transito and Estado to explicit enum members. Code
        /// reading a new instance therefore never meets a null string. Agrupado, EsReferencia and
        /// AlbaranDeReferencia are not set here, so they keep the language defaults false, false
        /// and 0.
        /// </summary>
        public HistDistribucionAppVO()
        {
            this.Id = 0;
            this.Albaran = 0;
            this.Expedicion = string.Empty;
            this.ClienteCodigo = string.Empty;
            this.ArticuloCodigo = string.Empty;
            this.Transito = DistribucionTipoEn.Particular;
            // Dates start at a fixed early DateTime rather than DateTime.MinValue, and the same
            // value recurs for FechaDistribucion, EstadoFecha, RechazoFechaHora,
            // GeolocalizacionFecha, Creado and Modificado. Any test for a date that was never set
            // has to compare with this exact value.
            this.Fecha = new DateTime(1900, 1, 1);
            this.RutaCodigo = 0;
            this.MensajeroCodigo = string.Empty;
            this.Nombre = string.Empty;
            this.Contacto = string.Empty;
            this.Via = string.Empty;
            this.Direccion = string.Empty;
            this.Numero = string.Empty;
            this.Piso = string.Empty;
            this.Poblacion = string.Empty;
            this.FechaDistribucion = new DateTime(1900, 1, 1);
            this.CodigoPostal = string.Empty;
            this.Telefono = string.Empty;
            this.Movil = string.Empty;
            this.Identificacion = string.Empty;
            this.Observaciones = string.Empty;
            this.Bultos = 0;
            this.PortesDebido = false;
            this.Anticipo = 0;
            this.Reembolso = 0;
            this.SabadoEntrega = false;
            this.AcuseCon = false;
            this.RetornoCon = false;
            this.BaseImponible = 0;
            this.Total = 0;
            this.UsuarioCodigo = string.Empty;
            this.Anulado = false;
            this.Estado = EstadoPropioEn.Indefinido;
            this.EstadoDetalle = string.Empty;
            this.EstadoFecha = new DateTime(1900, 1, 1);
            this.EstadoCentral = string.Empty;
            this.EstadoFinal = false;
            this.Rechazo = false;
            this.RechazoFechaHora = new DateTime(1900, 1, 1);
            this.Altitud = 0;
            this.Latitud = 0;
            this.Longitud = 0;
            this.GeolocalizacionFecha = new DateTime(1900, 1, 1);

            this.MensajeroObservaciones = string.Empty;
            this.DniRecepcion = string.Empty;
            this.NombreRecepcion = string.Empty;
            this.Referencia1 = string.Empty;
            this.Referencia2 = string.Empty;
            this.ExpedicionOrigen = string.Empty;
            this.RetornoOpcional = false;

            this.Activo = false;
            this.Creado = new DateTime(1900, 1, 1);
            this.Modificado = new DateTime(1900, 1, 1);
            this.Guid = string.Empty;
        }

        /// <summary>
        /// Copies all fifty-five arguments one to one, in parameter order, with no checks: null
        /// strings, strings longer than their MaxLength and any DateTime pass through as given.
        /// Many neighbouring parameters share a type (runs of string, bool, decimal and DateTime),
        /// so a call that swaps two of them still compiles. Agrupado, EsReferencia and
        /// AlbaranDeReferencia are not among the parameters and keep their defaults.
        /// </summary>
        public HistDistribucionAppVO(long _Id, long _Albaran, string _Expedicion, string _ClienteCodigo, string _ArticuloCodigo, DistribucionTipoEn _Transito, DateTime _Fecha, int _RutaCodigo, string _MensajeroCodigo, string _Nombre, string _Contacto, string _Via, string _Direccion, string _Numero, string _Piso, string _Poblacion, DateTime _FechaDistribucion, string _CodigoPostal, string _Telefono, string _Movil, string _Identificacion, string _Observaciones, int _Bultos, bool _PortesDebido, decimal _Anticipo, decimal _Reembolso, bool _SabadoEntrega, bool _AcuseCon, bool _RetornoCon, decimal _BaseImponible, decimal _Total, string _UsuarioCodigo, bool _Anulado, EstadoPropioEn _Estado, string _EstadoDetalle, DateTime _EstadoFecha, string _EstadoCentral, bool _EstadoFinal, bool _Rechazo, DateTime _RechazoFechaHora, decimal _Altitud, decimal _Latitud, decimal _Longitud, DateTime _GeolocalizacionFecha, string _MensajeroObservaciones, string _DniRecepcion, string _NombreRecepcion, string _Referencia1, string _Referencia2, string _ExpedicionOrigen, bool _RetornoOpcional, bool _Activo, DateTime _Creado, DateTime _Modificado, string _Guid)
        {
            this.Id = _Id;
            this.Albaran = _Albaran;
            this.Expedicion = _Expedicion;
            this.ClienteCodigo = _ClienteCodigo;
            this.ArticuloCodigo = _ArticuloCodigo;
            this.Transito = _Transito;
            this.Fecha = _Fecha;
            this.RutaCodigo = _RutaCodigo;
            this.MensajeroCodigo = _MensajeroCodigo;
            this.Nombre = _Nombre;
            this.Contacto = _Contacto;
            this.Via = _Via;
            this.Direccion = _Direccion;
            this.Numero = _Numero;
            this.Piso = _Piso;
            this.Poblacion = _Poblacion;
            this.FechaDistribucion = _FechaDistribucion;
            this.CodigoPostal = _CodigoPostal;
            this.Telefono = _Telefono;
            this.Movil = _Movil;
            this.Identificacion = _Identificacion;
            this.Observaciones = _Observaciones;
            this.Bultos = _Bultos;
            this.PortesDebido = _PortesDebido;
            this.Anticipo = _Anticipo;
            this.Reembolso = _Reembolso;
            this.SabadoEntrega = _SabadoEntrega;
            this.AcuseCon = _AcuseCon;
            this.RetornoCon = _RetornoCon;
            this.BaseImponible = _BaseImponible;
            this.Total = _Total;
            this.UsuarioCodigo = _UsuarioCodigo;
            this.Anulado = _Anulado;
            this.Estado = _Estado;
            this.EstadoDetalle = _EstadoDetalle;
            this.EstadoFecha = _EstadoFecha;
            this.EstadoCentral = _EstadoCentral;
            this.EstadoFinal = _EstadoFinal;
            this.Rechazo = _Rechazo;
            this.RechazoFechaHora = _RechazoFechaHora;
            this.Altitud = _Altitud;
            this.Latitud = _Latitud;
            this.Longitud = _Longitud;
            this.GeolocalizacionFecha = _GeolocalizacionFecha;
            this.MensajeroObservaciones = _MensajeroObservaciones;
            this.DniRecepcion = _DniRecepcion;
            this.NombreRecepcion = _NombreRecepcion;
            this.Referencia1 = _Referencia1;
            this.Referencia2 = _Referencia2;
            this.ExpedicionOrigen = _ExpedicionOrigen;
            this.RetornoOpcional = _RetornoOpcional;
            this.Activo = _Activo;
            this.Creado = _Creado;
            this.Modificado = _Modificado;
            this.Guid = _Guid;
        }

        /// <summary>
        /// No property in this class carries [PrimaryKey], [AutoIncrement] or [Indexed], so Id and
        /// Albaran are plain integer columns, and nothing in this class makes them unique.
        /// </summary>
        public long Id { get; set; }
        public long Albaran { get; set; }
        /// <summary>
        /// MaxLength sets the declared column size when sqlite-net creates the table. SQLite itself
        /// does not reject longer text, so these limits hold only if the code that fills the object
        /// keeps to them.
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
        /// <summary>
        /// Amounts are decimal here, but sqlite-net binds decimal values as double when saving. A
        /// value read back can therefore differ from the one written in its last digits, and the
        /// same applies to BaseImponible, Total and the coordinates.
        /// </summary>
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
        [MaxLength(32)]
        public string Guid { get; set; }

        /// <summary>
        /// These three properties have no [Ignore] attribute, so sqlite-net maps them as columns
        /// like the rest. Neither constructor sets them, so they hold false, false and 0 until a
        /// caller assigns them, and Clone copies whatever they hold.
        /// </summary>
        public bool Agrupado { get; set; }
        public bool EsReferencia { get; set; }
        public long AlbaranDeReferencia { get; set; }

        /// <summary>
        /// MemberwiseClone copies each property's backing value. Every property here is a value
        /// type or an immutable string, so changing a property on the copy never alters the
        /// original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

    }
}
