/*
 * A bindable barcode reading, stamped with the local time at creation, that can be copied with
 * Clone.
 */
using System;

using Solsarex.Comun2.VO;

namespace Solsarex.FACT.App2.Model
{
    public class LecturaVO : NotificationObject, System.ICloneable
    {
        string _codigoBarra;
        DateTime _fecha;

        public LecturaVO()
        {
            _codigoBarra = string.Empty;
            _fecha = DateTime.Now;
        }

        public string CodigoBarra { get => _codigoBarra; set { _codigoBarra = value; OnPropertyChanged("CodigoBarra"); } }
        public DateTime Fecha { get => _fecha; set { _fecha = value; OnPropertyChanged("Fecha"); } }

        /// <summary>
        /// Shallow copy; its two fields are a string and a DateTime, so the copy shares no mutable
        /// value with the original.
        /// </summary>
        public object Clone() { return this.MemberwiseClone(); }
    }
}
