/*
 * Wraps one RutaTransInfoVO with Ok, Message and Procesados. Its constructor sets Ok false,
 * Message empty and Procesados 0, while Value stays null until assigned.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class RutaTransInfoResultVO
    {
        #region Constructors
        public RutaTransInfoResultVO()
        {
            Ok = false;
            Message = String.Empty;
            Procesados = 0;
        }
        #endregion
        #region Properties
        public RutaTransInfoVO Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
        #endregion
    }
}
