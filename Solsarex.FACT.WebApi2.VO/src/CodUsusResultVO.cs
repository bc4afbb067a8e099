/*
 * Envelope holding a collection of CodUsuVO plus Ok, Message and Procesados; Value defaults to
 * null.
 */
using System.Collections.ObjectModel;

namespace Solsarex.FACT.WebApi2.VO
{
	public class CodUsusResultVO
	{
		public ObservableCollection<CodUsuVO> Value { get; set; }
		public bool Ok { get; set; }
		public string Message { get; set; }
		public int Procesados { get; set; }
	}
}
