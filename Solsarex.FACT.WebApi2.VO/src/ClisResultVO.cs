/*
 * Response envelope with an ObservableCollection of CliVO, plus Ok, Message and Procesados.
 */
using System.Collections.ObjectModel;

namespace Solsarex.FACT.WebApi2.VO
{
	public class ClisResultVO
	{
		public ObservableCollection<CliVO> Value { get; set; }
		public bool Ok { get; set; }
		public string Message { get; set; }
		public int Procesados { get; set; }
	}
}
