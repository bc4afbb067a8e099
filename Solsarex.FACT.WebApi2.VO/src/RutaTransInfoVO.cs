/*
 * Holds three Int32 counts, Total, TransmitidosNo and TransmitidosSi. Each setter notifies
 * listeners by property name, and Clone makes a shallow copy.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class RutaTransInfoVO : NotificationObject, ICloneable
    {
        #region Fields
        private Int32 _total;
        private Int32 _transmitidosNo;
        private Int32 _transmitidosSi;
        #endregion
        #region Constructors
        public RutaTransInfoVO()
        {
            _total = 0;
            _transmitidosNo = 0;
            _transmitidosSi = 0;
        }

        /// <summary>
        /// Stores the counts as given. Nothing checks that TransmitidosNo plus TransmitidosSi
        /// equals Total, so arguments of 10, 4 and 5 are accepted unchanged.
        /// </summary>
        public RutaTransInfoVO(Int32 _Total, Int32 _TransmitidosNo, Int32 _TransmitidosSi)
        {
            _total = _Total;
            _transmitidosNo = _TransmitidosNo;
            _transmitidosSi = _TransmitidosSi;
        }
        #endregion
        #region Properties
        public Int32 Total
        {
            get{ return _total; }
            set{ _total = value; OnPropertyChanged("Total"); }
        }
        public Int32 TransmitidosNo
        {
            get{ return _transmitidosNo; }
            set{ _transmitidosNo = value; OnPropertyChanged("TransmitidosNo"); }
        }
        public Int32 TransmitidosSi
        {
            get{ return _transmitidosSi; }
            set{ _transmitidosSi = value; OnPropertyChanged("TransmitidosSi"); }
        }
        #endregion
        #region IClonable Members
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
