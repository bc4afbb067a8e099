/*
 * Groups several barcodes under one user code with a reference flag. Unlike the other VOs it makes
 * no change notifications.
 */
using System.Collections.Generic;

namespace Solsarex.FACT.WebApi2.VO
{
	public class CodigosBarUsuVO
	{
		public CodigosBarUsuVO()
		{
			CodigosBarra = new List<string>();
			UsuarioCodigo = string.Empty;
			EsReferencia = false;
		}

		public List<string> CodigosBarra { get; set; }
		public string UsuarioCodigo { get; set; }
		public bool EsReferencia { get; set; }
	}
}
