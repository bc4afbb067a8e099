/*
 * Wraps one FactConfiguracionVO as Value with Ok, Message and Procesados. With no constructor, Ok
 * starts false and Message starts null.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class FactConfiguracionResultVO
    {
        #region Properties
        public FactConfiguracionVO Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
        #endregion
    }
}
