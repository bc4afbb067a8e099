/*
 * Holds one agency's identity and contact data as an object whose setters raise a change
 * notification through the inherited OnPropertyChanged. It also defines a result wrapper for
 * returning one agency from an operation. Callers can build an instance with empty-string defaults
 * and fill it property by property, with each assignment notifying. Or they can pass every value
 * to the full constructor, which writes the fields directly and raises no notifications. Clone
 * gives a shallow copy.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class AgenciaVO : NotificationObject, ICloneable
    {
        private Int64 _id;
        private String _codigo;
        private String _razonSocial;
        private String _direccion;
        private String _poblacion;
        private String _codigPostal;
        private String _telefono;
        private String _email;
        private String _logoUrl;
        private String _url;

        /// <summary>
        /// Text fields start as empty strings rather than null, so a fresh instance can be read
        /// without null checks; Id starts at 0.
        /// </summary>
        public AgenciaVO()
        {
            _id = 0;
            _codigo = string.Empty;
            _razonSocial = string.Empty;
            _direccion = string.Empty;
            _poblacion = string.Empty;
            _codigPostal = string.Empty;
            _telefono = string.Empty;
            _email = string.Empty;
            _logoUrl = string.Empty;
            _url = string.Empty;
        }

        /// <summary>
        /// Arguments are stored exactly as passed: a null string stays null and no notification is
        /// raised. The nine string parameters sit side by side, so passing two in the wrong order
        /// still compiles.
        /// </summary>
        public AgenciaVO(Int64 _Id, String _Codigo, String _RazonSocial, String _Direccion, String _Poblacion, String _CodigPostal, String _Telefono, String _Email, String _LogoUrl, String _Url)
        {
            _id = _Id;
            _codigo = _Codigo;
            _razonSocial = _RazonSocial;
            _direccion = _Direccion;
            _poblacion = _Poblacion;
            _codigPostal = _CodigPostal;
            _telefono = _Telefono;
            _email = _Email;
            _logoUrl = _LogoUrl;
            _url = _Url;
        }

        public Int64 Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                // Every setter here notifies on each assignment, even when the value is unchanged.
                // The property name is passed as a literal that has to follow any rename.
                this.OnPropertyChanged("Id");
            }
        }

        public String Codigo
        {
            get
            {
                return _codigo;
            }
            set
            {
                _codigo = value;
                this.OnPropertyChanged("Codigo");
            }
        }

        public String RazonSocial
        {
            get
            {
                return _razonSocial;
            }
            set
            {
                _razonSocial = value;
                this.OnPropertyChanged("RazonSocial");
            }
        }

        public String Direccion
        {
            get
            {
                return _direccion;
            }
            set
            {
                _direccion = value;
                this.OnPropertyChanged("Direccion");
            }
        }

        public String Poblacion
        {
            get
            {
                return _poblacion;
            }
            set
            {
                _poblacion = value;
                this.OnPropertyChanged("Poblacion");
            }
        }

        public String CodigPostal
        {
            get
            {
                return _codigPostal;
            }
            set
            {
                _codigPostal = value;
                this.OnPropertyChanged("CodigPostal");
            }
        }

        public String Telefono
        {
            get
            {
                return _telefono;
            }
            set
            {
                _telefono = value;
                this.OnPropertyChanged("Telefono");
            }
        }

        public String Email
        {
            get
            {
                return _email;
            }
            set
            {
                _email = value;
                this.OnPropertyChanged("Email");
            }
        }

        public String LogoUrl
        {
            get
            {
                return _logoUrl;
            }
            set
            {
                _logoUrl = value;
                this.OnPropertyChanged("LogoUrl");
            }
        }

        public String Url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
                this.OnPropertyChanged("Url");
            }
        }

        /// <summary>
        /// MemberwiseClone copies every instance field, including those declared in base classes.
        /// All fields are strings or numbers, so editing the copy leaves the original as it was.
        /// The result comes back typed as object.
        /// </summary>
        public object Clone()
        {
            return (AgenciaVO)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Nothing ties Ok to Value: Value may be null whatever Ok says, and Procesados stays 0 unless
    /// a caller sets it.
    /// </summary>
    public class AgenciaResultVO
    {
        public AgenciaVO Value { get; set; }

        public Boolean Ok { get; set; }

        public String Message { get; set; }

        public Int32 Procesados { get; set; }
    }


}
