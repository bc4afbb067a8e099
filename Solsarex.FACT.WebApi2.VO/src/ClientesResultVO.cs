/*
 * Response envelope carrying an observable collection of ClienteVO. Until it is assigned, Value
 * stays null rather than empty.
 */
using System.Collections.ObjectModel;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
	public class ClientesResultVO
	{
		public ObservableCollection<ClienteVO> Value { get; set; }
		public bool Ok { get; set; }
		public string Message { get; set; }
		public int Procesados { get; set; }
	}
}
