/*
 * Describes one incidence type as Id, Codigo, Nombre, an Activo flag, Creado and Modificado dates
 * and a Guid string, each exposed as a change-notifying property. Setters store the value and call
 * OnPropertyChanged with the property name. Constructors assign fields directly, so building an
 * instance notifies nothing. Two wrappers pair a single instance or an observable collection of
 * them with Ok, Message and Procesados.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    /// <summary>
    /// Value object de UrbanoIncidenciaTipo
    /// </summary>
    public class UrbanoIncidenciaTipoVO : NotificationObject, ICloneable
    {
        private Int64 _id;
        private String _codigo;
        private String _nombre;
        private Boolean _activo;
        private DateTime _creado;
        private DateTime _modificado;
        private String _guid;


        /// <summary>
        /// Activo starts false, so a default-built type reads as inactive until it is set. Creado
        /// and Modificado start at 1 January 1900 and are not stamped with the current time. Guid
        /// stays an empty string and is not generated.
        /// </summary>
        public UrbanoIncidenciaTipoVO()
        {
            _id = 0;
            _codigo = String.Empty;
            _nombre = String.Empty;
            _activo = false;
            _creado = new DateTime(1900, 1, 1);
            _modificado = new DateTime(1900, 1, 1);
            _guid = string.Empty;
        }
        /// <summary>
        /// Values are stored as given: nothing checks that Codigo is unique or non-empty, that Guid
        /// is well-formed, or that Modificado is not earlier than Creado.
        /// </summary>
        public UrbanoIncidenciaTipoVO(Int64 _Id, String _Codigo, String _Nombre, Boolean _Activo, DateTime _Creado, DateTime _Modificado, String _Guid)
        {
            _id = _Id;
            _codigo = _Codigo;
            _nombre = _Nombre;
            _activo = _Activo;
            _creado = _Creado;
            _modificado = _Modificado;
            _guid = _Guid;
        }

        public Int64 Id
        {
            get { return _id; }
            set { _id = value; OnPropertyChanged("Id"); }
        }
        public String Codigo
        {
            get { return _codigo; }
            set { _codigo = value; OnPropertyChanged("Codigo"); }
        }
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; OnPropertyChanged("Nombre"); }
        }
        public Boolean Activo
        {
            get { return _activo; }
            set { _activo = value; OnPropertyChanged("Activo"); }
        }
        public DateTime Creado
        {
            get { return _creado; }
            set { _creado = value; OnPropertyChanged("Creado"); }
        }
        public DateTime Modificado
        {
            get { return _modificado; }
            set { _modificado = value; OnPropertyChanged("Modificado"); }
        }
        public String Guid
        {
            get { return _guid; }
            set { _guid = value; OnPropertyChanged("Guid"); }
        }


        /// <summary>
        /// This is a shallow copy, but all fields are value types or strings, so the clone can be
        /// edited without touching the original.
        /// </summary>
        public object Clone()
        {
            return (UrbanoIncidenciaTipoVO)this.MemberwiseClone();
        }
    }

    public class UrbanoIncidenciaTipoResultVO
    {
        public UrbanoIncidenciaTipoVO Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
    }

    /// <summary>
    /// Value is null until assigned, so callers must create the collection before adding to it, and
    /// nothing here ties Ok to its contents.
    /// </summary>
    public class UrbanoIncidenciaTiposResultVO
    {
        public System.Collections.ObjectModel.ObservableCollection<UrbanoIncidenciaTipoVO> Value { get; set; }
        public Boolean Ok { get; set; }
        public String Message { get; set; }
        public Int32 Procesados { get; set; }
    }
}
