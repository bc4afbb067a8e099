/*
 * Response envelope that pairs one CliVO with an Ok flag, a message and Procesados.
 */
namespace Solsarex.FACT.WebApi2.VO
{
	public class CliResultVO
	{
		public CliVO Value { get; set; }
		public bool Ok { get; set; }
		public string Message { get; set; }
		public int Procesados { get; set; }
	}
}
