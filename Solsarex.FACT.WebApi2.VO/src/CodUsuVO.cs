/*
 * Pairs a barcode with a user code and notifies on each set; it holds the same first two fields as
 * CodBarUsuVO. The default constructor leaves both as empty strings, and Clone gives a shallow
 * copy that can be edited independently.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
	public class CodUsuVO : NotificationObject, ICloneable
	{
		public CodUsuVO()
		{
			_codigoBarra = string.Empty;
			_usuarioCodigo = string.Empty;
		}
		public CodUsuVO(string _CodigoBarra, string _UsuarioCodigo)
		{
			_codigoBarra = _CodigoBarra;
			_usuarioCodigo = _UsuarioCodigo;
		}
		private string _codigoBarra;
		private string _usuarioCodigo;
		public string CodigoBarra
		{
			get { return _codigoBarra; }
			set
			{
				_codigoBarra = value;
				OnPropertyChanged("CodigoBarra");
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

		public object Clone()
		{
			return (CodUsuVO)this.MemberwiseClone();
		}
	}
}
