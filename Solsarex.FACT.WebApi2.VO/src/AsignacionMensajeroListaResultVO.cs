/*
 * Returns a list of AlbVO items in Value, together with an Ok flag, a Message text and an integer
 * Procesados.
 */
using System;
using System.Collections.Generic;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class AsignacionMensajeroListaResultVO
    {
        #region Properties
        public List<AlbVO> Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
        #endregion
    }
}
