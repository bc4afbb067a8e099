/*
 * Same envelope shape as the other result classes, but its Value is an ObservableCollection of
 * UrbanoDireccionVO.
 */
using System;
using System.Collections.ObjectModel;

namespace Solsarex.FACT.WebApi2.VO
{
    public class UrbanoEstadosResultVO
    {
        public ObservableCollection<UrbanoDireccionVO> Value { get; set; }
        public bool Ok { get; set; }
        public String Message { get; set; }
        public int Procesados { get; set; }
    }
}
