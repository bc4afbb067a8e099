/*
 * Holds one company record. It has identification and contact strings, location fields, group,
 * franchise, state, payment, zone and activity codes, and yearly billing. A block of service flags
 * is each paired with a count. Every setter stores its value and then passes its own name to the
 * inherited OnPropertyChanged. Records are built empty or through a 54-argument positional
 * constructor, copied with Clone, and sent in CrmEmpresaResultVO or CrmEmpresasResultVO.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
	public class CrmEmpresaVO : NotificationObject, ICloneable
	{
		/// <summary>
		/// Every string starts empty, every number zero and every flag false, and the three dates
		/// start at one fixed date rather than DateTime.MinValue. A new record therefore never
		/// holds null strings, and code that tests for a value not being set must compare against
		/// these defaults.
		/// </summary>
		public CrmEmpresaVO()
		{
			_id = 0;
			_razonsocial = string.Empty;
			_nombrecomercial = string.Empty;
			_identificacionfiscal = string.Empty;
			_direccion = string.Empty;
			_telefono1 = string.Empty;
			_telefono2 = string.Empty;
			_email = string.Empty;
			_web = string.Empty;
			_fax = string.Empty;
			_poblacion = string.Empty;
			_provincia = string.Empty;
			_codigopostal = string.Empty;
			_grupocodigo = string.Empty;
			_franquiciacodigo = string.Empty;
			_observaciones = string.Empty;
			_estadocodigo = string.Empty;
			_alta = new System.DateTime(1900, 1, 1);
			_codigo = string.Empty;
			_formapagocodigo = string.Empty;
			_facturacionanual = 0;
			_personacodigo = string.Empty;
			_contactoprincipal = string.Empty;
			_localusa = false;
			_localcantidad = 0;
			_nacionalusa = false;
			_nacionalcantidad = 0;
			_cargausa = false;
			_cargacantidad = 0;
			_internacionalusa = false;
			_internacionalcantidad = 0;
			_urgenteusa = false;
			_urgentecantidad = 0;
			_valijadiariausa = false;
			_valijadiariacantidad = 0;
			_valijasemanalusa = false;
			_valijasemanalcantidad = 0;
			_valijamensualusa = false;
			_valijamensualcantidad = 0;
			_sobreusa = false;
			_sobrecantidad = 0;
			_paquetesusa = false;
			_paquetescantidad = 0;
			_paqueteskilos = 0;
			_zonacodigo = string.Empty;
			_actividadcodigo = string.Empty;
			_visto = 0;
			_intransferible = false;
			_seguroporcentaje = 0;
			_borrado = false;
			_activo = false;
			_creado = new System.DateTime(1900, 1, 1);
			_modificado = new System.DateTime(1900, 1, 1);
			_guid = string.Empty;
		}
		/// <summary>
		/// Arguments map one to one, in order, onto the fields declared below. With dozens of
		/// adjacent strings, bools and ints, a misplaced argument still compiles, for example
		/// Telefono2 passed where Email is expected. Nothing is validated, so null strings and
		/// negative counts are stored as given.
		/// </summary>
		public CrmEmpresaVO(Int64 _Id, string _RazonSocial, string _NombreComercial, string _IdentificacionFiscal, string _Direccion, string _Telefono1, string _Telefono2, string _Email, string _Web, string _Fax, string _Poblacion, string _Provincia, string _CodigoPostal, string _GrupoCodigo, string _FranquiciaCodigo, string _Observaciones, string _EstadoCodigo, System.DateTime _Alta, string _Codigo, string _FormaPagoCodigo, decimal _FacturacionAnual, string _PersonaCodigo, string _ContactoPrincipal, bool _LocalUsa, int _LocalCantidad, bool _NacionalUsa, int _NacionalCantidad, bool _CargaUsa, int _CargaCantidad, bool _InternacionalUsa, int _InternacionalCantidad, bool _UrgenteUsa, int _UrgenteCantidad, bool _ValijaDiariaUsa, int _ValijaDiariaCantidad, bool _ValijaSemanalUsa, int _ValijaSemanalCantidad, bool _ValijaMensualUsa, int _ValijaMensualCantidad, bool _SobreUsa, int _SobreCantidad, bool _PaquetesUsa, int _PaquetesCantidad, decimal _PaquetesKilos, string _ZonaCodigo, string _ActividadCodigo, int _Visto, bool _Intransferible, decimal _SeguroPorcentaje, bool _Borrado, bool _Activo, System.DateTime _Creado, System.DateTime _Modificado, string _Guid)
		{
			_id = _Id;
			_razonsocial = _RazonSocial;
			_nombrecomercial = _NombreComercial;
			_identificacionfiscal = _IdentificacionFiscal;
			_direccion = _Direccion;
			_telefono1 = _Telefono1;
			_telefono2 = _Telefono2;
			_email = _Email;
			_web = _Web;
			_fax = _Fax;
			_poblacion = _Poblacion;
			_provincia = _Provincia;
			_codigopostal = _CodigoPostal;
			_grupocodigo = _GrupoCodigo;
			_franquiciacodigo = _FranquiciaCodigo;
			_observaciones = _Observaciones;
			_estadocodigo = _EstadoCodigo;
			_alta = _Alta;
			_codigo = _Codigo;
			_formapagocodigo = _FormaPagoCodigo;
			_facturacionanual = _FacturacionAnual;
			_personacodigo = _PersonaCodigo;
			_contactoprincipal = _ContactoPrincipal;
			_localusa = _LocalUsa;
			_localcantidad = _LocalCantidad;
			_nacionalusa = _NacionalUsa;
			_nacionalcantidad = _NacionalCantidad;
			_cargausa = _CargaUsa;
			_cargacantidad = _CargaCantidad;
			_internacionalusa = _InternacionalUsa;
			_internacionalcantidad = _InternacionalCantidad;
			_urgenteusa = _UrgenteUsa;
			_urgentecantidad = _UrgenteCantidad;
			_valijadiariausa = _ValijaDiariaUsa;
			_valijadiariacantidad = _ValijaDiariaCantidad;
			_valijasemanalusa = _ValijaSemanalUsa;
			_valijasemanalcantidad = _ValijaSemanalCantidad;
			_valijamensualusa = _ValijaMensualUsa;
			_valijamensualcantidad = _ValijaMensualCantidad;
			_sobreusa = _SobreUsa;
			_sobrecantidad = _SobreCantidad;
			_paquetesusa = _PaquetesUsa;
			_paquetescantidad = _PaquetesCantidad;
			_paqueteskilos = _PaquetesKilos;
			_zonacodigo = _ZonaCodigo;
			_actividadcodigo = _ActividadCodigo;
			_visto = _Visto;
			_intransferible = _Intransferible;
			_seguroporcentaje = _SeguroPorcentaje;
			_borrado = _Borrado;
			_activo = _Activo;
			_creado = _Creado;
			_modificado = _Modificado;
			_guid = _Guid;
		}
		/// <summary>
		/// Backing fields. Assigning a field directly, as both constructors do, makes no
		/// OnPropertyChanged call; only the property setters do.
		/// </summary>
		private Int64 _id;
		private string _razonsocial;
		private string _nombrecomercial;
		private string _identificacionfiscal;
		private string _direccion;
		private string _telefono1;
		private string _telefono2;
		private string _email;
		private string _web;
		private string _fax;
		private string _poblacion;
		private string _provincia;
		private string _codigopostal;
		private string _grupocodigo;
		private string _franquiciacodigo;
		private string _observaciones;
		private string _estadocodigo;
		private System.DateTime _alta;
		private string _codigo;
		private string _formapagocodigo;
		/// <summary>
		/// FacturacionAnual, PaquetesKilos and SeguroPorcentaje are the only decimal fields.
		/// SeguroPorcentaje has no range check, so 15 and 0.15 are both accepted, and this class
		/// does not fix which scale applies.
		/// </summary>
		private decimal _facturacionanual;
		private string _personacodigo;
		private string _contactoprincipal;
		/// <summary>
		/// From here the fields come in Usa/Cantidad pairs per service: Local, Nacional, Carga,
		/// Internacional, Urgente, three Valija variants, Sobre and Paquetes. The two halves of a
		/// pair are independent, so a count can be non-zero while its flag is false; nothing here
		/// keeps them in step.
		/// </summary>
		private bool _localusa;
		private int _localcantidad;
		private bool _nacionalusa;
		private int _nacionalcantidad;
		private bool _cargausa;
		private int _cargacantidad;
		private bool _internacionalusa;
		private int _internacionalcantidad;
		private bool _urgenteusa;
		private int _urgentecantidad;
		private bool _valijadiariausa;
		private int _valijadiariacantidad;
		private bool _valijasemanalusa;
		private int _valijasemanalcantidad;
		private bool _valijamensualusa;
		private int _valijamensualcantidad;
		private bool _sobreusa;
		private int _sobrecantidad;
		/// <summary>
		/// Paquetes is the one pair with a third field, PaquetesKilos, a decimal beside the int
		/// count.
		/// </summary>
		private bool _paquetesusa;
		private int _paquetescantidad;
		private decimal _paqueteskilos;
		private string _zonacodigo;
		private string _actividadcodigo;
		private int _visto;
		private bool _intransferible;
		private decimal _seguroporcentaje;
		/// <summary>
		/// Borrado and Activo are separate flags that both default to false, and the class lets
		/// both be true at once.
		/// </summary>
		private bool _borrado;
		private bool _activo;
		private System.DateTime _creado;
		private System.DateTime _modificado;
		private string _guid;
		/// <summary>
		/// Id is Int64 and defaults to zero. As with every property here, the setter notifies even
		/// when the new value equals the old one.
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
		/// <summary>
		/// The literal passed to OnPropertyChanged must match the property name exactly, including
		/// case. Here it is RazonSocial, while CliVO spells its similar property Razonsocial, so a
		/// name written for one class will not match the other.
		/// </summary>
		public string RazonSocial
		{
			get { return _razonsocial; }
			set
			{
				_razonsocial = value;
				OnPropertyChanged("RazonSocial");
			}
		}
		public string NombreComercial
		{
			get { return _nombrecomercial; }
			set
			{
				_nombrecomercial = value;
				OnPropertyChanged("NombreComercial");
			}
		}
		public string IdentificacionFiscal
		{
			get { return _identificacionfiscal; }
			set
			{
				_identificacionfiscal = value;
				OnPropertyChanged("IdentificacionFiscal");
			}
		}
		public string Direccion
		{
			get { return _direccion; }
			set
			{
				_direccion = value;
				OnPropertyChanged("Direccion");
			}
		}
		public string Telefono1
		{
			get { return _telefono1; }
			set
			{
				_telefono1 = value;
				OnPropertyChanged("Telefono1");
			}
		}
		public string Telefono2
		{
			get { return _telefono2; }
			set
			{
				_telefono2 = value;
				OnPropertyChanged("Telefono2");
			}
		}
		public string Email
		{
			get { return _email; }
			set
			{
				_email = value;
				OnPropertyChanged("Email");
			}
		}
		public string Web
		{
			get { return _web; }
			set
			{
				_web = value;
				OnPropertyChanged("Web");
			}
		}
		public string Fax
		{
			get { return _fax; }
			set
			{
				_fax = value;
				OnPropertyChanged("Fax");
			}
		}
		public string Poblacion
		{
			get { return _poblacion; }
			set
			{
				_poblacion = value;
				OnPropertyChanged("Poblacion");
			}
		}
		public string Provincia
		{
			get { return _provincia; }
			set
			{
				_provincia = value;
				OnPropertyChanged("Provincia");
			}
		}
		public string CodigoPostal
		{
			get { return _codigopostal; }
			set
			{
				_codigopostal = value;
				OnPropertyChanged("CodigoPostal");
			}
		}
		public string GrupoCodigo
		{
			get { return _grupocodigo; }
			set
			{
				_grupocodigo = value;
				OnPropertyChanged("GrupoCodigo");
			}
		}
		public string FranquiciaCodigo
		{
			get { return _franquiciacodigo; }
			set
			{
				_franquiciacodigo = value;
				OnPropertyChanged("FranquiciaCodigo");
			}
		}
		public string Observaciones
		{
			get { return _observaciones; }
			set
			{
				_observaciones = value;
				OnPropertyChanged("Observaciones");
			}
		}
		/// <summary>
		/// EstadoCodigo is a string here, while CliVO keeps its EstatusCodigo as an int, so the two
		/// cannot be compared without a conversion.
		/// </summary>
		public string EstadoCodigo
		{
			get { return _estadocodigo; }
			set
			{
				_estadocodigo = value;
				OnPropertyChanged("EstadoCodigo");
			}
		}
		/// <summary>
		/// Alta, Creado and Modificado are plain DateTime values with no time zone handling in this
		/// class, and they default to the constructor's fixed date.
		/// </summary>
		public System.DateTime Alta
		{
			get { return _alta; }
			set
			{
				_alta = value;
				OnPropertyChanged("Alta");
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
		public string FormaPagoCodigo
		{
			get { return _formapagocodigo; }
			set
			{
				_formapagocodigo = value;
				OnPropertyChanged("FormaPagoCodigo");
			}
		}
		/// <summary>
		/// Decimal avoids binary floating-point rounding for the billing amount: 0.1 plus 0.2 stays
		/// exactly 0.3.
		/// </summary>
		public decimal FacturacionAnual
		{
			get { return _facturacionanual; }
			set
			{
				_facturacionanual = value;
				OnPropertyChanged("FacturacionAnual");
			}
		}
		public string PersonaCodigo
		{
			get { return _personacodigo; }
			set
			{
				_personacodigo = value;
				OnPropertyChanged("PersonaCodigo");
			}
		}
		public string ContactoPrincipal
		{
			get { return _contactoprincipal; }
			set
			{
				_contactoprincipal = value;
				OnPropertyChanged("ContactoPrincipal");
			}
		}
		public bool LocalUsa
		{
			get { return _localusa; }
			set
			{
				_localusa = value;
				OnPropertyChanged("LocalUsa");
			}
		}
		/// <summary>
		/// Counts are int with no lower bound, so a negative LocalCantidad is stored as given; the
		/// same holds for every Cantidad property below.
		/// </summary>
		public int LocalCantidad
		{
			get { return _localcantidad; }
			set
			{
				_localcantidad = value;
				OnPropertyChanged("LocalCantidad");
			}
		}
		public bool NacionalUsa
		{
			get { return _nacionalusa; }
			set
			{
				_nacionalusa = value;
				OnPropertyChanged("NacionalUsa");
			}
		}
		public int NacionalCantidad
		{
			get { return _nacionalcantidad; }
			set
			{
				_nacionalcantidad = value;
				OnPropertyChanged("NacionalCantidad");
			}
		}
		public bool CargaUsa
		{
			get { return _cargausa; }
			set
			{
				_cargausa = value;
				OnPropertyChanged("CargaUsa");
			}
		}
		public int CargaCantidad
		{
			get { return _cargacantidad; }
			set
			{
				_cargacantidad = value;
				OnPropertyChanged("CargaCantidad");
			}
		}
		public bool InternacionalUsa
		{
			get { return _internacionalusa; }
			set
			{
				_internacionalusa = value;
				OnPropertyChanged("InternacionalUsa");
			}
		}
		public int InternacionalCantidad
		{
			get { return _internacionalcantidad; }
			set
			{
				_internacionalcantidad = value;
				OnPropertyChanged("InternacionalCantidad");
			}
		}
		public bool UrgenteUsa
		{
			get { return _urgenteusa; }
			set
			{
				_urgenteusa = value;
				OnPropertyChanged("UrgenteUsa");
			}
		}
		public int UrgenteCantidad
		{
			get { return _urgentecantidad; }
			set
			{
				_urgentecantidad = value;
				OnPropertyChanged("UrgenteCantidad");
			}
		}
		/// <summary>
		/// The three Valija pairs (Diaria, Semanal, Mensual) are stored separately. A record can
		/// mark more than one as used, and no property derives one from another.
		/// </summary>
		public bool ValijaDiariaUsa
		{
			get { return _valijadiariausa; }
			set
			{
				_valijadiariausa = value;
				OnPropertyChanged("ValijaDiariaUsa");
			}
		}
		public int ValijaDiariaCantidad
		{
			get { return _valijadiariacantidad; }
			set
			{
				_valijadiariacantidad = value;
				OnPropertyChanged("ValijaDiariaCantidad");
			}
		}
		public bool ValijaSemanalUsa
		{
			get { return _valijasemanalusa; }
			set
			{
				_valijasemanalusa = value;
				OnPropertyChanged("ValijaSemanalUsa");
			}
		}
		public int ValijaSemanalCantidad
		{
			get { return _valijasemanalcantidad; }
			set
			{
				_valijasemanalcantidad = value;
				OnPropertyChanged("ValijaSemanalCantidad");
			}
		}
		public bool ValijaMensualUsa
		{
			get { return _valijamensualusa; }
			set
			{
				_valijamensualusa = value;
				OnPropertyChanged("ValijaMensualUsa");
			}
		}
		public int ValijaMensualCantidad
		{
			get { return _valijamensualcantidad; }
			set
			{
				_valijamensualcantidad = value;
				OnPropertyChanged("ValijaMensualCantidad");
			}
		}
		public bool SobreUsa
		{
			get { return _sobreusa; }
			set
			{
				_sobreusa = value;
				OnPropertyChanged("SobreUsa");
			}
		}
		public int SobreCantidad
		{
			get { return _sobrecantidad; }
			set
			{
				_sobrecantidad = value;
				OnPropertyChanged("SobreCantidad");
			}
		}
		public bool PaquetesUsa
		{
			get { return _paquetesusa; }
			set
			{
				_paquetesusa = value;
				OnPropertyChanged("PaquetesUsa");
			}
		}
		public int PaquetesCantidad
		{
			get { return _paquetescantidad; }
			set
			{
				_paquetescantidad = value;
				OnPropertyChanged("PaquetesCantidad");
			}
		}
		public decimal PaquetesKilos
		{
			get { return _paqueteskilos; }
			set
			{
				_paqueteskilos = value;
				OnPropertyChanged("PaquetesKilos");
			}
		}
		public string ZonaCodigo
		{
			get { return _zonacodigo; }
			set
			{
				_zonacodigo = value;
				OnPropertyChanged("ZonaCodigo");
			}
		}
		/// <summary>
		/// ZonaCodigo and ActividadCodigo, like the other Codigo properties, hold codes as strings
		/// with no lookup or validation here, so an unknown code is stored as given.
		/// </summary>
		public string ActividadCodigo
		{
			get { return _actividadcodigo; }
			set
			{
				_actividadcodigo = value;
				OnPropertyChanged("ActividadCodigo");
			}
		}
		/// <summary>
		/// Visto is an int, so unlike the bool flags around it any number can be stored; its
		/// default is zero.
		/// </summary>
		public int Visto
		{
			get { return _visto; }
			set
			{
				_visto = value;
				OnPropertyChanged("Visto");
			}
		}
		public bool Intransferible
		{
			get { return _intransferible; }
			set
			{
				_intransferible = value;
				OnPropertyChanged("Intransferible");
			}
		}
		public decimal SeguroPorcentaje
		{
			get { return _seguroporcentaje; }
			set
			{
				_seguroporcentaje = value;
				OnPropertyChanged("SeguroPorcentaje");
			}
		}
		public bool Borrado
		{
			get { return _borrado; }
			set
			{
				_borrado = value;
				OnPropertyChanged("Borrado");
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
		/// <summary>
		/// Creado and Modificado are not updated automatically. Setting any other property leaves
		/// Modificado unchanged, so callers must set it themselves if it should track edits.
		/// </summary>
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
		/// <summary>
		/// Guid is kept as a string, not System.Guid, so no format is enforced and its default is
		/// an empty string rather than Guid.Empty.
		/// </summary>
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
		/// MemberwiseClone copies all 54 fields. Since they are value types or immutable strings,
		/// changing a property on the copy leaves this instance as it was.
		/// </summary>
		public object Clone()
		{
			return (CrmEmpresaVO)this.MemberwiseClone();
		}
	}
}
