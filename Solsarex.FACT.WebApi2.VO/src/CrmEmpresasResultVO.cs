/*
 * Envelope returning an ObservableCollection of CrmEmpresaVO with Ok, Message and Procesados;
 * Value is null until it is assigned.
 */
using System.Collections.ObjectModel;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
	public class CrmEmpresasResultVO
	{
		public ObservableCollection<CrmEmpresaVO> Value { get; set; }
		public bool Ok { get; set; }
		public string Message { get; set; }
		public int Procesados { get; set; }
	}
}
