/*
 * Carries only Id, Albaran and Transito of a distribution record; each setter stores the value and
 * then calls OnPropertyChanged with the property's name, and Clone returns a shallow copy typed as
 * Object.
 */
using System;

namespace Solsarex.FACT.WebApi2.VO
{
    public class DistribucionReducidaVO : Solsarex.Comun2.VO.NotificationObject, System.ICloneable
    {
        private long _id;
        private long _albaran;
        /// <summary>
        /// No constructor sets this, so a new instance starts at the enum's zero value, whichever
        /// member that is.
        /// </summary>
        private DistribucionTipoEn _transito;

        public long Id
        {
            get { return _id; }
            set { _id = value; OnPropertyChanged("Id"); }
        }

        public Int64 Albaran
        {
            get { return _albaran; }
            set { _albaran = value; OnPropertyChanged("Albaran"); }
        }

        public DistribucionTipoEn Transito
        {
            get { return _transito; }
            set { _transito = value; OnPropertyChanged("Transito"); }
        }

        // Implementación de ICloneable
        public Object Clone()
        {
            return (DistribucionReducidaVO)this.MemberwiseClone();
        }    
    }
}
