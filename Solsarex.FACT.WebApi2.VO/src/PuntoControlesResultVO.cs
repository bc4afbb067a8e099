/*
 * Carries PuntoControlVO items in an ObservableCollection as Value, which raises add and remove
 * events, alongside Ok, Message and Procesados.
 */
using System;
using System.Collections.ObjectModel;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class PuntoControlesResultVO
    {
        #region Properties
        public ObservableCollection<PuntoControlVO> Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
        #endregion
    }
}
