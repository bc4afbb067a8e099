/*
 * Carries PersonaVO items in an ObservableCollection as Value, which raises change events when
 * items are added or removed, alongside Ok, Message and Procesados.
 */
using System;
using System.Collections.ObjectModel;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class PersonasResultVO
    {
        #region Properties
        public ObservableCollection<PersonaVO> Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
        #endregion
    }
}
