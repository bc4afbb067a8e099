/*
 * Holds one status record of a delivery as a row of the sqlite-net table ESTADODISTRIBUCIONES,
 * with its own synchronization fields and a position. Each property reads and writes a private
 * backing field. The field initializers and the parameterless constructor set the same defaults,
 * except that the constructor replaces the empty GUID with a newly generated one. Clone copies the
 * record field by field.
 */
using System;

using SQLite;

using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.VO
{
    [Table("ESTADODISTRIBUCIONES")]
    public class EstadoDistribucionAppVO : ICloneable
	{
		#region Constructor
		/// <summary>
		/// Guid.NewGuid().ToString("N") yields 32 lowercase hex digits without hyphens, so each
		/// instance built this way gets a distinct GUID.
		/// </summary>
		public EstadoDistribucionAppVO()
        {
			_id = 0;
			_numero = 0;
			_transito = DistribucionTipoEn.N;
			_estado = EstadoPropioEn.PtePreparar;
			_estadofecha = new DateTime(1900, 1, 1);
			_estadocentral = string.Empty;
			_estadodetalle = string.Empty;
			_estadofinal = false;
			_activo = false;
			_creado = new DateTime(1900, 1, 1);
			_modificado = new DateTime(1900, 1, 1);
			_guid = System.Guid.NewGuid().ToString("N");
			_usuarioCodigo = string.Empty;
		}

		/// <summary>
		/// Copies the given values unchanged, including _Guid, so no GUID is generated and an empty
		/// or null argument is stored as is. Altitud, Latitud and Longitud are not parameters and
		/// keep 0.
		/// </summary>
		public EstadoDistribucionAppVO(
			long _Id, 
			long _Numero, 
			DistribucionTipoEn _Transito, 
			EstadoPropioEn _Estado, 
			DateTime _EstadoFecha, 
			string _EstadoCentral, 
			string _EstadoDetalle, 
			bool _EstadoFinal, 
			bool _Activo, 
			DateTime _Creado, 
			DateTime _Modificado, 
			string _Guid,
			string _UsuarioCodigo)
		{
			_id = _Id;
			_numero = _Numero;
			_transito = _Transito;
			_estado = _Estado;
			_estadofecha = _EstadoFecha;
			_estadocentral = _EstadoCentral;
			_estadodetalle = _EstadoDetalle;
			_estadofinal = _EstadoFinal;
			_activo = _Activo;
			_creado = _Creado;
			_modificado = _Modificado;
			_guid = _Guid;
			_usuarioCodigo = _UsuarioCodigo;
		}
		#endregion

		#region Propiedades
		long _id = 0;
		long _numero = 0;
		DistribucionTipoEn _transito = DistribucionTipoEn.N;
		EstadoPropioEn _estado = EstadoPropioEn.PtePreparar;
		DateTime _estadofecha = new DateTime(1900, 1, 1);
		string _estadocentral = string.Empty;
		string _estadodetalle = string.Empty;
		bool _estadofinal = false;
		bool _activo = false;
		DateTime _creado = new DateTime(1900, 1, 1);
		DateTime _modificado = new DateTime(1900, 1, 1);
		string _guid = string.Empty;
		string _usuarioCodigo = string.Empty;
		decimal _altitud = 0.0M;
		decimal _latitud = 0.0M;
		decimal _longitud = 0.0M;

		/// <summary>
		/// Id carries no PrimaryKey or Indexed attribute, so sqlite-net creates it as an ordinary
		/// column.
		/// </summary>
		public long Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public long Numero
		{
			get { return _numero; }
			set { _numero = value; }
		}

		public DistribucionTipoEn Transito
		{
			get { return _transito; }
			set { _transito = value; }
		}

		public EstadoPropioEn Estado
		{
			get { return _estado; }
			set { _estado = value; }
		}

		public DateTime EstadoFecha
		{
			get { return _estadofecha; }
			set { _estadofecha = value; }
		}

		public string EstadoCentral
		{
			get { return _estadocentral; }
			set { _estadocentral = value; }
		}

		public string EstadoDetalle
		{
			get { return _estadodetalle; }
			set { _estadodetalle = value; }
		}

		public bool EstadoFinal
		{
			get { return _estadofinal; }
			set { _estadofinal = value; }
		}

		public bool Activo
		{
			get { return _activo; }
			set { _activo = value; }
		}

		public DateTime Creado
		{
			get { return _creado; }
			set { _creado = value; }
		}

		public DateTime Modificado
		{
			get { return _modificado; }
			set { _modificado = value; }
		}

		/// <summary>
		/// This property is spelled GUID, while the other two row types use Guid. A case-sensitive
		/// copy by property name between them will not match it.
		/// </summary>
		public string GUID
		{
			get { return _guid; }
			set { _guid = value; }
		}

		public string UsuarioCodigo
		{
			get { return _usuarioCodigo; }
			set { _usuarioCodigo = value; }
		}
		public decimal Altitud
		{
			get { return _altitud; }
			set { _altitud = value; }
		}

		public decimal Latitud
		{
			get { return _latitud; }
			set { _latitud = value; }
		}

		public decimal Longitud
		{
			get { return _longitud; }
			set { _longitud = value; }
		}


		#endregion

		#region general
		/// <summary>
		/// Every backing field is a value type or a string, so the shallow copy shares no mutable
		/// state with the source. The copy keeps the same GUID.
		/// </summary>
		public object Clone()
		{
			return (EstadoDistribucionAppVO)this.MemberwiseClone();
		}
		#endregion


	}
}
