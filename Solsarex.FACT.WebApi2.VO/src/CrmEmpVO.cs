using System;
using Solsarex.Comun2.VO;
using System.Collections.ObjectModel;

namespace Solsarex.FACT.WebApi2.VO
{
    /// <summary>
    /// Representa el objeto CrmEmpVO que contiene información sobre una empresa en el sistema.
    /// </summary>
    public class CrmEmpVO : NotificationObject, ICloneable
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase CrmEmpVO.
        /// </summary>
        public CrmEmpVO()
        {
            // Default construction leaves no string field null, so callers can read or concatenate
            // any text property without a null check.
            _id = 0;
            _razonsocial = String.Empty;
            _nombrecomercial = String.Empty;
            _direccion = String.Empty;
            _telefono1 = String.Empty;
            _telefono2 = String.Empty;
            _email = String.Empty;
            _web = String.Empty;
            _poblacion = String.Empty;
            _provincia = String.Empty;
            _codigopostal = String.Empty;
            _intransferible = false;
            _personaCodigo = String.Empty;
            _activo = false;
            // 1900-01-01 stands for "no date" in this class; code that tests whether a date was
            // set has to compare against this value, not DateTime.MinValue.
            _creado = new DateTime(1900, 1, 1);
            _modificado = new DateTime(1900, 1, 1);
            // Guid starts empty rather than generated, so a default-built company has no identity
            // until the caller or the service assigns one.
            _guid = String.Empty;
        }

        /// <summary>
        /// Inicializa una nueva instancia de la clase CrmEmpVO con los valores especificados.
        /// </summary>
        /// <param name="_Id">Identificador único de la empresa</param>
        /// <param name="_RazonSocial">Razón social de la empresa</param>
        /// <param name="_NombreComercial">Nombre comercial de la empresa</param>
        /// <param name="_Direccion">Dirección de la empresa</param>
        /// <param name="_Telefono1">Teléfono de la empresa</param>
        /// <param name="_Telefono2">Teléfono2 de la empresa</param>
        /// <param name="_Email">Email de la empresa</param>
        /// <param name="_Web">Web de la empresa</param>
        /// <param name="_Poblacion">Población de la empresa</param>
        /// <param name="_Provincia">Provincia de la empresa</param>
        /// <param name="_CodigoPostal">Código postal de la empresa</param>
        /// <param name="_Intransferible">Indica si la empresa es intransferible</param>
        /// <param name="_PersonaCodigo">Código de la persona asociada a la empresa</param>
        /// <param name="_Activo">Indica si la empresa está activa</param>
        /// <param name="_Creado">Fecha de creación de la empresa</param>
        /// <param name="_Modificado">Fecha de modificación de la empresa</param>
        /// <param name="_Guid">Identificador único de la empresa en formato GUID</param>
        public CrmEmpVO(
            Int64 _Id, 
            String _RazonSocial, 
            String _NombreComercial,
            String _Direccion, 
            String _Telefono1, 
            String _Telefono2,
            String _Email,
            String _Web,
            String _Poblacion,
            String _Provincia,
            String _CodigoPostal,
            Boolean _Intransferible,
            String _PersonaCodigo,
            Boolean _Activo,
            DateTime _Creado,
            DateTime _Modificado,
            String _Guid)
        {
            // Fields are assigned directly, so building through this constructor raises no
            // PropertyChanged events and does not check for null; a null argument stays null in
            // the property.
            _id = _Id;
            _razonsocial = _RazonSocial;
            _nombrecomercial = _NombreComercial;
            _direccion = _Direccion;
            _telefono1 = _Telefono1;
            _telefono2 = _Telefono2;
            _email = _Email;
            _web = _Web;
            _poblacion = _Poblacion;
            _provincia = _Provincia;
            _codigopostal = _CodigoPostal;
            _intransferible = _Intransferible;
            _personaCodigo = _PersonaCodigo;
            _activo = _Activo;
            _creado = _Creado;
            _modificado = _Modificado;
            _guid = _Guid;
        }

        #region GETTER => SETTER

        /// <summary>
        /// Every setter below stores the value and always raises PropertyChanged, even when the new
        /// value equals the old one, so bound listeners may see repeated notifications.
        /// </summary>
        private long _id;
        /// <summary>
        /// Identificador único de la empresa. <br />
        /// </summary>
        public long Id
        { 
            get { return _id; }
			set
			{
				_id = value;
				// The notified name is a string literal and must match the property name exactly;
				// renaming the property without this string stops bindings from refreshing.
				this.OnPropertyChanged("Id");
			}
        }

        private String _razonsocial;
        /// <summary>
        /// Razón social de la empresa. <br />
        /// </summary>
        public String RazonSocial
        { 
            get { return _razonsocial; }
			set
			{
				_razonsocial = value;
				this.OnPropertyChanged("RazonSocial");
			}
        }

        private String _nombrecomercial;
        /// <summary>
        /// Nombre comercial de la empresa. <br />
        /// </summary>
        public String NombreComercial
        { 
            get { return _nombrecomercial; }
			set
			{
				_nombrecomercial = value;
				this.OnPropertyChanged("NombreComercial");
			}
        }

        private String _direccion;
        /// <summary>
        /// Dirección de la empresa. <br />
        /// </summary>
        public String Direccion
        { 
            get { return _direccion; }
			set
			{
				_direccion = value;
				this.OnPropertyChanged("Direccion");
			}
        }

        private String _telefono1;
        /// <summary>
        /// Teléfono principal de la empresa. <br />
        /// </summary>
        public String Telefono1
        { 
            get { return _telefono1; }
			set
			{
				_telefono1 = value;
				this.OnPropertyChanged("Telefono1");
			}
        }

        private String _telefono2;
        /// <summary>
        /// Teléfono secundario de la empresa. <br />
        /// </summary>
        public String Telefono2
        { 
            get { return _telefono2; }
			set
			{
				_telefono2 = value;
				this.OnPropertyChanged("Telefono2");
			}
        }

        private String _email;
        /// <summary>
        /// Email de la empresa. <br />
        /// </summary>
        public String Email
        { 
            get { return _email; }
			set
			{
				_email = value;
				this.OnPropertyChanged("Email");
			}
        }

        private String _web;
        /// <summary>
        /// Página web de la empresa. <br />
        /// </summary>
        public String Web
        { 
            get { return _web; }
			set
			{
				_web = value;
				this.OnPropertyChanged("Web");
			}
        }

        private String _poblacion;
        /// <summary>
        /// Población de la empresa. <br />
        /// </summary>
        public String Poblacion
        { 
            get { return _poblacion; }
			set
			{
				_poblacion = value;
				this.OnPropertyChanged("Poblacion");
			}
        }

        private String _provincia;
        /// <summary>
        /// Provincia de la empresa. <br />
        /// </summary>
        public String Provincia
        { 
            get { return _provincia; }
			set
			{
				_provincia = value;
				this.OnPropertyChanged("Provincia");
			}
        }

        private String _codigopostal;
        /// <summary>
        /// Código postal de la empresa. <br />
        /// </summary>
        public String CodigoPostal
        { 
            get { return _codigopostal; }
			set
			{
				_codigopostal = value;
				this.OnPropertyChanged("CodigoPostal");
			}
        }

        /// <summary>
        /// Defaults to false in the parameterless constructor.
        /// </summary>
        private bool _intransferible;
        /// <summary>
        /// Indica si es una empresa intransferible. <br />
        /// </summary>
        public bool Intransferible
        { 
            get { return _intransferible; }
			set
			{
				_intransferible = value;
				this.OnPropertyChanged("Intransferible");
			}
        }

        private String _personaCodigo;
        /// <summary>
        /// Código de la persona asociada. <br />
        /// </summary>
        public String PersonaCodigo
        { 
            get { return _personaCodigo; }
			set
			{
				_personaCodigo = value;
				this.OnPropertyChanged("PersonaCodigo");
			}
        }

        /// <summary>
        /// Defaults to false, so a default-built company counts as inactive until set otherwise.
        /// </summary>
        private bool _activo;
        /// <summary>
        /// Indica si la empresa está activa. <br />
        /// </summary>
        public bool Activo
        { 
            get { return _activo; }
			set
			{
				_activo = value;
				this.OnPropertyChanged("Activo");
			}
        }

        private DateTime _creado;
        /// <summary>
        /// Fecha de creación. <br />
        /// </summary>
        public DateTime Creado
        { 
            get { return _creado; }
			set
			{
				_creado = value;
				this.OnPropertyChanged("Creado");
			}
        }

        private DateTime _modificado;
        /// <summary>
        /// Fecha de última modificación. <br />
        /// </summary>
        public DateTime Modificado
        { 
            get { return _modificado; }
			set
			{
				_modificado = value;
				this.OnPropertyChanged("Modificado");
			}
        }

        /// <summary>
        /// Held as a string, not System.Guid, so no format is enforced; any text, including empty,
        /// is accepted.
        /// </summary>
        private String _guid;
        /// <summary>
        /// Identificador único de la empresa en formato GUID. <br />
        /// </summary>
        public String Guid
        { 
            get { return _guid; }
			set
			{
				_guid = value;
				this.OnPropertyChanged("Guid");
			}
        }

        #endregion

        #region "Miembros ICloneable"
        /// <summary>
        /// Crea una copia del objeto actual.
        /// </summary>
        /// <returns>Una copia del objeto actual.</returns>
        public object Clone()
        {
            // MemberwiseClone makes a shallow copy. Every field here is a value type or an
            // immutable string, so changing a property on the copy never affects the original. Any
            // fields inherited from NotificationObject are copied as they stand.
            return this.MemberwiseClone();
        }
        #endregion
    }

    /// <summary>
    /// Representa una clase que almacena información de resultado sobre una empresa en el sistema.
    /// </summary>
    public class CrmEmpResultVO
    {
        /// <summary>
        /// Obtiene o establece el valor asociado con la empresa.
        /// </summary>
        public CrmEmpVO Value { get; set; }

        /// <summary>
        /// Indica si la operación se ha realizado correctamente.
        /// </summary>
        public bool Ok { get; set; }

        /// <summary>
        /// Obtiene o establece el mensaje asociado con el resultado de la operación.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Obtiene o establece el número de elementos procesados.
        /// </summary>
        public int Procesados { get; set; }
    }
    /// <summary>
    /// Representa una clase que almacena información de resultado sobre varias empresas en el sistema.
    /// </summary>
    public class CrmEmpesResultVO
    {
        /// <summary>
        /// Obtiene o establece la colección de empresas.
        /// </summary>
        public ObservableCollection<CrmEmpVO> Value { get; set; }

        /// <summary>
        /// Indica si la operación se ha realizado correctamente.
        /// </summary>
        public bool Ok { get; set; }

        /// <summary>
        /// Obtiene o establece el mensaje asociado con el resultado de la operación.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Obtiene o establece el número de elementos procesados.
        /// </summary>
        public int Procesados { get; set; }
    }
}
