/*
 * Response envelopes holding either one DistribucionVO or an ObservableCollection of them, plus
 * Ok, Message and a Procesados count, as plain auto-properties that nothing here keeps consistent.
 */
using System;
using System.Collections.ObjectModel;

namespace Solsarex.FACT.WebApi2.VO
{		
    public class DistribucionResultVO
    {
        public DistribucionVO Value { get; set; }
        public bool Ok { get; set; }
        public String Message { get; set; }
        public int Procesados { get; set; }    
    }

    public class DistribucionesResultVO
    {
        public ObservableCollection<DistribucionVO> Value { get; set; }
        public bool Ok { get; set; }
        public String Message { get; set; }
        public int Procesados { get; set; }    
    }
}
