/*
 * Envelope returning many CodNomVO items in an ObservableCollection, with Ok, Message and
 * Procesados.
 */
using System.Collections.ObjectModel;

namespace Solsarex.FACT.WebApi2.VO
{
	public class CodNomsResultVO
	{
		public ObservableCollection<CodNomVO> Value { get; set; }
		public bool Ok { get; set; }
		public string Message { get; set; }
		public int Procesados { get; set; }
	}
}
