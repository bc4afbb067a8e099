/*
 * Holds one person record: identity and contact strings, the login Usuario and Clave, six role
 * flags plus an Activo flag, a Jwt string, creation and modification times and a Guid string. Each
 * setter stores the value and then notifies listeners by property name through the inherited
 * OnPropertyChanged. The constructors write the fields directly and notify nobody. Clone returns a
 * shallow MemberwiseClone copy.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class PersonaVO : NotificationObject, ICloneable
    {
        #region Fields
        private Int64 _id;
        private String _codigo;
        private String _nombre;
        private String _apellido;
        private String _telefono;
        private String _email;
        private String _usuario;
        private String _clave;
        /// <summary>
        /// The role flags Administrador, Administrativo, JefeTrafico, Mensajero, Comercial and Mozo
        /// are independent booleans. Nothing in this class keeps them mutually exclusive, so any
        /// combination, including none, is accepted.
        /// </summary>
        private Boolean _administrador;
        private Boolean _administrativo;
        private Boolean _jefetrafico;
        private Boolean _mensajero;
        private Boolean _comercial;
        private Boolean _mozo;
        private Boolean _activo;
        private String _jwt;
        private DateTime _creado;
        private DateTime _modificado;
        private String _guid;
        #endregion
        #region Constructors
        /// <summary>
        /// Sets strings to String.Empty, flags to false, Id to 0 and both timestamps to a fixed
        /// early DateTime. Callers can read every property without a null check until something
        /// assigns null.
        /// </summary>
        public PersonaVO()
        {
            _id = 0;
            _codigo = String.Empty;
            _nombre = String.Empty;
            _apellido = String.Empty;
            _telefono = String.Empty;
            _email = String.Empty;
            _usuario = String.Empty;
            _clave = String.Empty;
            _administrador = false;
            _administrativo = false;
            _jefetrafico = false;
            _mensajero = false;
            _comercial = false;
            _mozo = false;
            _activo = false;
            _jwt=String.Empty;
            _creado = new DateTime(1900,1,1);
            _modificado = new DateTime(1900,1,1);
            _guid = String.Empty;
        }
        /// <summary>
        /// Stores its nineteen arguments by position. The six role booleans come in the order
        /// Administrador, Administrativo, JefeTrafico, Mensajero, Comercial, Mozo, then Activo, so
        /// swapping two adjacent true/false arguments compiles silently and assigns the wrong role.
        /// </summary>
        public PersonaVO(Int64 _Id, String _Codigo, String _Nombre, String _Apellido, String _Telefono, String _Email, String _Usuario, String _Clave, Boolean _Administrador, Boolean _Administrativo, Boolean _JefeTrafico, Boolean _Mensajero, Boolean _Comercial, Boolean _Mozo, Boolean _Activo, String _Jwt, DateTime _Creado, DateTime _Modificado, String _Guid)
        {
            _id = _Id;
            _codigo = _Codigo;
            _nombre = _Nombre;
            _apellido = _Apellido;
            _telefono = _Telefono;
            _email = _Email;
            _usuario = _Usuario;
            _clave = _Clave;
            _administrador = _Administrador;
            _administrativo = _Administrativo;
            _jefetrafico = _JefeTrafico;
            _mensajero = _Mensajero;
            _comercial = _Comercial;
            _mozo = _Mozo;
            _activo = _Activo;
            _jwt=_Jwt;
            _creado = _Creado;
            _modificado = _Modificado;
            _guid = _Guid;
        }
        #endregion
        #region Properties
        public Int64 Id
        {
            get{ return _id; }
            // The setter writes the field before calling OnPropertyChanged, so a handler run by
            // that call reads the new value. The name literal must stay equal to the property
            // name.
            set{ _id = value; OnPropertyChanged("Id"); }
        }
        public String Codigo
        {
            get{ return _codigo; }
            set{ _codigo = value; OnPropertyChanged("Codigo"); }
        }
        public String Nombre
        {
            get{ return _nombre; }
            set{ _nombre = value; OnPropertyChanged("Nombre"); }
        }
        public String Apellido
        {
            get{ return _apellido; }
            set{ _apellido = value; OnPropertyChanged("Apellido"); }
        }
        public String Telefono
        {
            get{ return _telefono; }
            set{ _telefono = value; OnPropertyChanged("Telefono"); }
        }
        public String Email
        {
            get{ return _email; }
            set{ _email = value; OnPropertyChanged("Email"); }
        }
        public String Usuario
        {
            get{ return _usuario; }
            set{ _usuario = value; OnPropertyChanged("Usuario"); }
        }
        public String Clave
        {
            get{ return _clave; }
            set{ _clave = value; OnPropertyChanged("Clave"); }
        }
        public Boolean Administrador
        {
            get{ return _administrador; }
            set{ _administrador = value; OnPropertyChanged("Administrador"); }
        }
        public Boolean Administrativo
        {
            get{ return _administrativo; }
            set{ _administrativo = value; OnPropertyChanged("Administrativo"); }
        }
        public Boolean JefeTrafico
        {
            get{ return _jefetrafico; }
            set{ _jefetrafico = value; OnPropertyChanged("JefeTrafico"); }
        }
        public Boolean Mensajero
        {
            get{ return _mensajero; }
            set{ _mensajero = value; OnPropertyChanged("Mensajero"); }
        }
        public Boolean Comercial
        {
            get{ return _comercial; }
            set{ _comercial = value; OnPropertyChanged("Comercial"); }
        }
        public Boolean Mozo
        {
            get{ return _mozo; }
            set{ _mozo = value; OnPropertyChanged("Mozo"); }
        }
        public Boolean Activo
        {
            get{ return _activo; }
            set{ _activo = value; OnPropertyChanged("Activo"); }
        }
        /// <summary>
        /// This class neither creates nor checks the token string. It only stores whatever is
        /// assigned and notifies on change like the other properties.
        /// </summary>
        public String Jwt
        {
            get { return _jwt; }
            set { _jwt = value; OnPropertyChanged("Jwt"); }
        }
        public DateTime Creado
        {
            get { return _creado; }
            set { _creado = value;OnPropertyChanged("Creado"); }
        }
        public DateTime Modificado
        {
            get { return _modificado; }
            set { _modificado = value;OnPropertyChanged("Modificado"); }
        }
        public String Guid
        {
            get { return _guid; }
            set { _guid = value; OnPropertyChanged("Guid"); }
        }
        #endregion
        #region IClonable Members
        /// <summary>
        /// Every field here is a value type or a string, so the shallow copy shares no mutable
        /// state defined in this class with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
