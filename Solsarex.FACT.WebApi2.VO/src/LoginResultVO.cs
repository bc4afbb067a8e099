/*
 * Wraps one LoginVO as Value with an Ok flag, a Message string and an integer Procesados.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class LoginResultVO
    {
        #region Properties
        public LoginVO Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
        #endregion
    }
}
