/*
 * Holds three Int32 counts, Terminados, NoTerminados and Incidencias. Each setter notifies
 * listeners by property name, the constructors write the fields without notifying, and Clone makes
 * a shallow copy.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class ServiciosUrbanosCantidadVO : NotificationObject, ICloneable
    {
        #region Fields
        private Int32 _terminados;
        private Int32 _noterminados;
        private Int32 _incidencias;
        #endregion
        #region Constructors
        public ServiciosUrbanosCantidadVO()
        {
            _terminados = 0;
            _noterminados = 0;
            _incidencias = 0;
        }

        /// <summary>
        /// The counts are stored unchecked, so negative values are accepted. Incidencias is
        /// independent of the other two, and nothing here derives a total from them.
        /// </summary>
        public ServiciosUrbanosCantidadVO(Int32 _Terminados, Int32 _NoTerminados, Int32 _Incidencias)
        {
            _terminados = _Terminados;
            _noterminados = _NoTerminados;
            _incidencias = _Incidencias;
        }
        #endregion
        #region Properties
        public Int32 Terminados
        {
            get { return _terminados; }
            set { _terminados = value; OnPropertyChanged("Terminados"); }
        }
        public Int32 NoTerminados
        {
            get { return _noterminados; }
            set { _noterminados = value; OnPropertyChanged("NoTerminados"); }
        }
        public Int32 Incidencias
        {
            get { return _incidencias; }
            set { _incidencias = value; OnPropertyChanged("Incidencias"); }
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
