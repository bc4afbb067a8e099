/*
 * Holds one record with codes, names, a fiscal identifier, status values and timestamps. Every
 * backed property passes its own name to the inherited OnPropertyChanged when set;
 * CampoAgregadoParaVerSiFalla is the exception. A record is built either empty, with strings empty
 * and dates at a fixed date, or through the positional constructor. It travels inside CliResultVO
 * or ClisResultVO. Clone gives a shallow copy, which is enough because every backed field is a
 * value type or an immutable string.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
	public class CliVO : NotificationObject, ICloneable
	{
		/// <summary>
		/// Strings start as empty rather than null, and dates start at one fixed date instead of
		/// DateTime.MinValue, so readers can test against these values. CampoAgregadoParaVerSiFalla
		/// stays null.
		/// </summary>
		public CliVO()
		{
			_id = 0;
			_sociedadcodigo = string.Empty;
			_codigo = string.Empty;
			_razonsocial = string.Empty;
			_nombrecomercial = string.Empty;
			_identificacionfiscal = string.Empty;
			_alta = new System.DateTime(1900, 1, 1);
			_visto = 0;
			_estatuscodigo = 0;
			_baja = new System.DateTime(1900, 1, 1);
			_activo = false;
			_estatusnombre = string.Empty;
			_creado = new System.DateTime(1900, 1, 1);
			_modificado = new System.DateTime(1900, 1, 1);
			_guid = string.Empty;
		}
		/// <summary>
		/// Arguments are positional and assigned in declaration order. Several share a type, so
		/// swapping two strings or two dates still compiles. No argument is checked, so nulls go
		/// straight into the fields.
		/// </summary>
		public CliVO(Int64 _Id, string _SociedadCodigo, string _Codigo, string _Razonsocial, string _Nombrecomercial, string _Identificacionfiscal, System.DateTime _Alta, int _Visto, int _EstatusCodigo, System.DateTime _Baja, bool _Activo, string _EstatusNombre, System.DateTime _Creado, System.DateTime _Modificado, string _Guid)
		{
			_id = _Id;
			_sociedadcodigo = _SociedadCodigo;
			_codigo = _Codigo;
			_razonsocial = _Razonsocial;
			_nombrecomercial = _Nombrecomercial;
			_identificacionfiscal = _Identificacionfiscal;
			_alta = _Alta;
			_visto = _Visto;
			_estatuscodigo = _EstatusCodigo;
			_baja = _Baja;
			_activo = _Activo;
			_estatusnombre = _EstatusNombre;
			_creado = _Creado;
			_modificado = _Modificado;
			_guid = _Guid;
		}
		private Int64 _id;
		private string _sociedadcodigo;
		private string _codigo;
		private string _razonsocial;
		private string _nombrecomercial;
		private string _identificacionfiscal;
		private System.DateTime _alta;
		private int _visto;
		private int _estatuscodigo;
		private System.DateTime _baja;
		private bool _activo;
		private string _estatusnombre;
		private System.DateTime _creado;
		private System.DateTime _modificado;
		private string _guid;
		/// <summary>
		/// Each setter stores the value and then notifies with its own name as a literal string,
		/// even when the value is unchanged. Renaming a property without updating that string
		/// leaves listeners watching the old name.
		/// </summary>
		public Int64 Id
		{
			get { return _id; }
			set
			{
				_id = value;
				OnPropertyChanged("Id");
			}
		}
		public string SociedadCodigo
		{
			get { return _sociedadcodigo; }
			set
			{
				_sociedadcodigo = value;
				OnPropertyChanged("SociedadCodigo");
			}
		}
		public string Codigo
		{
			get { return _codigo; }
			set
			{
				_codigo = value;
				OnPropertyChanged("Codigo");
			}
		}
		public string Razonsocial
		{
			get { return _razonsocial; }
			set
			{
				_razonsocial = value;
				OnPropertyChanged("Razonsocial");
			}
		}
		public string Nombrecomercial
		{
			get { return _nombrecomercial; }
			set
			{
				_nombrecomercial = value;
				OnPropertyChanged("Nombrecomercial");
			}
		}
		public string Identificacionfiscal
		{
			get { return _identificacionfiscal; }
			set
			{
				_identificacionfiscal = value;
				OnPropertyChanged("Identificacionfiscal");
			}
		}
		public System.DateTime Alta
		{
			get { return _alta; }
			set
			{
				_alta = value;
				OnPropertyChanged("Alta");
			}
		}
		public int Visto
		{
			get { return _visto; }
			set
			{
				_visto = value;
				OnPropertyChanged("Visto");
			}
		}
		public int EstatusCodigo
		{
			get { return _estatuscodigo; }
			set
			{
				_estatuscodigo = value;
				OnPropertyChanged("EstatusCodigo");
			}
		}
		public System.DateTime Baja
		{
			get { return _baja; }
			set
			{
				_baja = value;
				OnPropertyChanged("Baja");
			}
		}
		public bool Activo
		{
			get { return _activo; }
			set
			{
				_activo = value;
				OnPropertyChanged("Activo");
			}
		}
		public string EstatusNombre
		{
			get { return _estatusnombre; }
			set
			{
				_estatusnombre = value;
				OnPropertyChanged("EstatusNombre");
			}
		}
		public System.DateTime Creado
		{
			get { return _creado; }
			set
			{
				_creado = value;
				OnPropertyChanged("Creado");
			}
		}
		public System.DateTime Modificado
		{
			get { return _modificado; }
			set
			{
				_modificado = value;
				OnPropertyChanged("Modificado");
			}
		}
		public string Guid
		{
			get { return _guid; }
			set
			{
				_guid = value;
				OnPropertyChanged("Guid");
			}
		}

		/// <summary>
		/// Plain auto-property: neither constructor sets it, and its setter makes no
		/// OnPropertyChanged call, unlike the backed properties above.
		/// </summary>
		public string CampoAgregadoParaVerSiFalla { get; set; }

		/// <summary>
		/// MemberwiseClone copies each field, so the copy can be edited without changing this
		/// instance's values.
		/// </summary>
		public object Clone()
		{
			return (CliVO)this.MemberwiseClone();
		}
	}
}
