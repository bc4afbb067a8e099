/*
 * Response envelope holding one ClienteVO together with an Ok flag, a message and a processed
 * count.
 */
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
	public class ClienteResultVO
	{
		public ClienteVO Value { get; set; }
		public bool Ok { get; set; }
		public string Message { get; set; }
		public int Procesados { get; set; }
	}
}
