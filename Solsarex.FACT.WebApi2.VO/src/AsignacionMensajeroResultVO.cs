/*
 * Wraps a single AlbVO in Value with an Ok flag, a Message text and an integer Procesados for one
 * reply.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class AsignacionMensajeroResultVO
    {
        #region Properties
        public AlbVO Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
        #endregion
    }
}
