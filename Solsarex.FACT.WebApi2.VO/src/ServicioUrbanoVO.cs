/*
 * Holds one service record as change-notifying properties, plus two wrappers that pair either one
 * record or an observable collection of records with an Ok flag, a Message and a Procesados count.
 * Each property setter writes its backing field and then calls the inherited OnPropertyChanged
 * with the property's own name. The setter does no equality check, so assigning the current value
 * again still notifies. The constructors write fields directly, so building an instance raises
 * nothing. Clone returns a shallow memberwise copy that can be edited on its own.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class ServicioUrbanoVO : NotificationObject, ICloneable
    {
        private Int64 _numero;
        private String _clienteCodigo;
        private String _articuloCodigo;
        private String _razonSocial;
        private String _mensajeroCodigo;
        private DateTime _fecha;
        private Int32 _cantidad;
        private Boolean _finalizada;
        private Int32 _dirFin;
        private Boolean _rechazo;


        /// <summary>
        /// Gives every field a non-null starting value: empty strings, zero numbers, false flags
        /// and UbConstantes.FechaBase for Fecha. Callers therefore need not test strings for null
        /// after default construction.
        /// </summary>
        public ServicioUrbanoVO()
        {
            _numero = 0;
            _clienteCodigo = String.Empty;
            _articuloCodigo = String.Empty;
            _razonSocial = String.Empty;
            _mensajeroCodigo = String.Empty;
            _fecha = UbConstantes.FechaBase;
            _cantidad = 0;
            _finalizada = false;
            _dirFin = 0;
            _rechazo = false;
        }
        /// <summary>
        /// Stores each argument positionally and unchecked, so null strings pass straight through.
        /// Four String parameters sit next to each other, so passing two of them in the wrong order
        /// still compiles.
        /// </summary>
        public ServicioUrbanoVO(Int64 _Numero, String _ClienteCodigo, String _ArticuloCodigo, String _RazonSocial, String _MensajeroCodigo, DateTime _Fecha, Int32 _Cantidad, Boolean _Finalizada, Int32 _DirFin, Boolean _Rechazo)
        {
            _numero = _Numero;
            _clienteCodigo = _ClienteCodigo;
            _articuloCodigo = _ArticuloCodigo;
            _razonSocial = _RazonSocial;
            _mensajeroCodigo = _MensajeroCodigo;
            _fecha = _Fecha;
            _cantidad = _Cantidad;
            _finalizada = _Finalizada;
            _dirFin = _DirFin;
            _rechazo = _Rechazo;
        }

        public Int64 Numero
        {
            get { return _numero; }
            // Every setter here notifies with a string literal. That literal has to be renamed
            // together with its property, or anything that matches on the name stops seeing
            // updates.
            set { _numero = value; OnPropertyChanged("Numero"); }
        }
        public String ClienteCodigo
        {
            get { return _clienteCodigo; }
            set { _clienteCodigo = value; OnPropertyChanged("ClienteCodigo"); }
        }
        public String ArticuloCodigo
        {
            get { return _articuloCodigo; }
            set { _articuloCodigo = value; OnPropertyChanged("ArticuloCodigo"); }
        }
        public String RazonSocial
        {
            get { return _razonSocial; }
            set { _razonSocial = value; OnPropertyChanged("RazonSocial"); }
        }
        public String MensajeroCodigo
        {
            get { return _mensajeroCodigo; }
            set { _mensajeroCodigo = value; OnPropertyChanged("MensajeroCodigo"); }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; OnPropertyChanged("Fecha"); }
        }
        public Int32 Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; OnPropertyChanged("Cantidad"); }
        }
        public Boolean Finalizada
        {
            get { return _finalizada; }
            set { _finalizada = value; OnPropertyChanged("Finalizada"); }
        }
        public Int32 DirFin
        {
            get { return _dirFin; }
            set { _dirFin = value; OnPropertyChanged("DirFin"); }
        }
        public Boolean Rechazo
        {
            get { return _rechazo; }
            set { _rechazo = value; OnPropertyChanged("Rechazo"); }
        }


        /// <summary>
        /// MemberwiseClone copies every field, inherited ones included. All the fields declared
        /// here are strings, numbers, booleans or a DateTime, so setting a property on the copy
        /// leaves the original unchanged.
        /// </summary>
        public object Clone()
        {
            return (ServicioUrbanoVO)this.MemberwiseClone();
        }
    }


    /// <summary>
    /// Until assigned, Value is null, Ok false, Message null and Procesados 0. These
    /// auto-properties raise no notification, and nothing here ties Ok to whether Value is set.
    /// </summary>
    public class ServicioUrbanoResultVO
    {
        public ServicioUrbanoVO Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
    }


    public class ServiciosUrbanoResultVO
    {
        public System.Collections.ObjectModel.ObservableCollection<ServicioUrbanoVO> Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
    }
}
