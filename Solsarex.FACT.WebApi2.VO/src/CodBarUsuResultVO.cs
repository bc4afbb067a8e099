/*
 * Wraps one CodBarUsuVO with Ok, Message and Procesados for a response.
 */
namespace Solsarex.FACT.WebApi2.VO
{
	public class CodBarUsuResultVO
	{
		public CodBarUsuVO Value { get; set; }
		public bool Ok { get; set; }
		public string Message { get; set; }
		public int Procesados { get; set; }
	}
}
