/*
 * Carries PuntoControlClienteTotalVO items in a plain List as Value, which raises no
 * collection-change events, alongside Ok, Message and Procesados.
 */
using System;
using System.Collections.Generic;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class PuntosControlesClienteTotalResultVO
    {
        #region Properties
        public List<PuntoControlClienteTotalVO> Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
        #endregion

    }
}
