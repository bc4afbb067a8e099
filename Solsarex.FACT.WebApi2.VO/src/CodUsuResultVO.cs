/*
 * Response envelope for one CodUsuVO with an Ok flag, a message and a processed count.
 */
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
	public class CodUsuResultVO
	{
		public CodUsuVO Value { get; set; }
		public bool Ok { get; set; }
		public string Message { get; set; }
		public int Procesados { get; set; }
	}
}
