/*
 * Response envelopes for status data: one EstadoVO or an ObservableCollection of them, which can
 * also hold Estado2VO, plus Ok, Message and Procesados as plain auto-properties.
 */
using System;
using System.Collections.ObjectModel;

namespace Solsarex.FACT.WebApi2.VO
{
    public class EstadoResultVO
    {
        public EstadoVO Value { get; set; }
        public bool Ok { get; set; }
        public String Message { get; set; }
        public int Procesados { get; set; }
    }

    public class EstadosResultVO
    {
        public ObservableCollection<EstadoVO> Value { get; set; }
        public bool Ok { get; set; }
        public String Message { get; set; }
        public int Procesados { get; set; }
    }
}
