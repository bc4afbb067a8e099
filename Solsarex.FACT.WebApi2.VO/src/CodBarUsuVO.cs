/*
 * Holds a barcode entry tied to a user code and a client code, with three flags, an EstadoPosible
 * number, an Int64 Albaran, three decimal coordinates and a timestamp. Each setter reports its
 * name through the inherited OnPropertyChanged. Neither constructor sets Albaran, Altitud,
 * Latitud, Longitud or Fecha, so they start at zero and DateTime.MinValue.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
	public class CodBarUsuVO : NotificationObject, ICloneable
	{
		/// <summary>
		/// Strings start empty, flags start false and EstadoPosible starts at zero. The remaining
		/// fields keep default values, so Fecha reads as DateTime.MinValue until it is set.
		/// </summary>
		public CodBarUsuVO()
		{
			_codigoBarra = string.Empty;
			_usuarioCodigo = string.Empty;
			_esReferencia = false;
			_asignarReparto = false;
			_estadoPosible = 0;
			_forzarAutoAsignacion = false;
			_codigoCliente = string.Empty;
		}
		/// <summary>
		/// The arguments are positional, and the middle ones (three bools around an int) are easy
		/// to misorder. The client code comes last, although its field is declared right after
		/// Albaran.
		/// </summary>
		public CodBarUsuVO(string _CodigoBarra, string _UsuarioCodigo, bool _EsReferencia, bool _AsignarReparto, int _EstadoPosible, bool _ForzarAutoAsignacion, string _CodigoCliente)
		{
			_codigoBarra = _CodigoBarra;
			_usuarioCodigo = _UsuarioCodigo;
			_esReferencia = _EsReferencia;
			_asignarReparto = _AsignarReparto;
			_estadoPosible = _EstadoPosible;
			_forzarAutoAsignacion = _ForzarAutoAsignacion;
			_codigoCliente = _CodigoCliente;
		}
		private string _codigoBarra;
		private Int64 _albaran;
		private string _codigoCliente;
		private string _usuarioCodigo;
		private int _estadoPosible;
		private bool _esReferencia;
		private bool _asignarReparto;
		private bool _forzarAutoAsignacion;
		private decimal _altitud;
		private decimal _latitud;
		private decimal _longitud;
		private DateTime _fecha;
		public string CodigoBarra
		{
			get { return _codigoBarra; }
			set
			{
				_codigoBarra = value;
				OnPropertyChanged("CodigoBarra");
			}
		}
		public Int64 Albaran
		{
			get { return _albaran; }
			set
			{
				_albaran = value;
				OnPropertyChanged("Albaran");
			}
		}
		public string CodigoCliente
		{
			get { return _codigoCliente; }
			set
			{
				_codigoCliente = value;
				OnPropertyChanged("CodigoCliente");
			}
		}
		public string UsuarioCodigo
		{
			get { return _usuarioCodigo; }
			set
			{
				_usuarioCodigo = value;
				OnPropertyChanged("UsuarioCodigo");
			}
		}
		public int EstadoPosible
		{
			get { return _estadoPosible; }
			set
			{
				_estadoPosible = value;
				OnPropertyChanged("EstadoPosible");
			}
		}
		public bool EsReferencia
		{
			get { return _esReferencia; }
			set
			{
				_esReferencia = value;
				OnPropertyChanged("EsReferencia");
			}
		}
		public bool AsignarReparto
		{
			get { return _asignarReparto; }
			set
			{
				_asignarReparto = value;
				OnPropertyChanged("AsignarReparto");
			}
		}
		public bool ForzarAutoAsignacion
		{
			get { return _forzarAutoAsignacion; }
			set
			{
				_forzarAutoAsignacion = value;
				OnPropertyChanged("ForzarAutoAsignacion");
			}
		}
		/// <summary>
		/// Coordinates are decimal, not double, so they keep exact decimal digits; a stored zero
		/// cannot be told apart from one never set.
		/// </summary>
		public decimal Altitud
		{
			get { return _altitud; }
			set
			{
				_altitud = value;
				OnPropertyChanged("Altitud");
			}
		}
		public decimal Latitud
		{
			get { return _latitud; }
			set
			{
				_latitud = value;
				OnPropertyChanged("Latitud");
			}
		}
		public decimal Longitud
		{
			get { return _longitud; }
			set
			{
				_longitud = value;
				OnPropertyChanged("Longitud");
			}
		}
		public DateTime Fecha
		{
			get { return _fecha; }
			set
			{
				_fecha = value;
				OnPropertyChanged("Fecha");
			}
		}

		/// <summary>
		/// Shallow copy via MemberwiseClone; all fields are value types or strings, so editing the
		/// copy's properties leaves this instance unchanged.
		/// </summary>
		public object Clone()
		{
			return (CodBarUsuVO)this.MemberwiseClone();
		}
	}
}
