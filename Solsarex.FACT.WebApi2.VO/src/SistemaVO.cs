/*
 * Wraps a single version string in a change-notifying, cloneable object, which SistemaResultVO
 * pairs with an Ok flag, a Message and a Procesados count.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class SistemaVO : NotificationObject, ICloneable
    {
        private String _fACTWebAPIVersion;

        /// <summary>
        /// Starts with an empty string, so FACTWebAPIVersion is never null after default
        /// construction.
        /// </summary>
        public SistemaVO()
        {
            _fACTWebAPIVersion = String.Empty;
        }
        public SistemaVO(String _FACTWebAPIVersion)
        {
            _fACTWebAPIVersion = _FACTWebAPIVersion;
        }

        public String FACTWebAPIVersion
        {
            get { return _fACTWebAPIVersion; }
            set { _fACTWebAPIVersion = value; OnPropertyChanged("FACTWebAPIVersion"); }
        }


        public object Clone()
        {
            return (SistemaVO)this.MemberwiseClone();
        }
    }


    public class SistemaResultVO
    {
        public SistemaVO Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
    }
}
