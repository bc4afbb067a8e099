/*
 * Minimal code-and-name pair that notifies on both setters. The default constructor uses empty
 * strings, the other takes both values unchecked, and Clone returns a shallow field copy.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
	public class CodNomVO : NotificationObject, ICloneable
	{
		public CodNomVO()
		{
			_codigo = string.Empty;
			_nombre = string.Empty;
		}
		public CodNomVO(string _Codigo, string _Nombre)
		{
			_codigo = _Codigo;
			_nombre = _Nombre;
		}
		private string _codigo;
		private string _nombre;
		public string Codigo
		{
			get { return _codigo; }
			set
			{
				_codigo = value;
				OnPropertyChanged("Codigo");
			}
		}
		public string Nombre
		{
			get { return _nombre; }
			set
			{
				_nombre = value;
				OnPropertyChanged("Nombre");
			}
		}

		public object Clone()
		{
			return (CodNomVO)this.MemberwiseClone();
		}
	}
}
