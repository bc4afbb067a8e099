/*
 * Pairs an Int32 Id with a Nombre string. Unlike the other value objects here, its auto-properties
 * raise no change notification even though it derives from NotificationObject.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class ItemVO : NotificationObject, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Nombre starts as String.Empty rather than null.
        /// </summary>
        public ItemVO()
        {
            Id = 0;
            Nombre = String.Empty;
        }

        public ItemVO(Int32 _Id, String _Nombre)
        {
            Id = _Id;
            Nombre = _Nombre;
        }
        #endregion
        #region Properties
        public Int32 Id { get; set; }
        public String Nombre { get; set; }
        #endregion
        #region IClonable Members
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
