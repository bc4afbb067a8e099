using System;
using Solsarex.Comun2.VO;
using System.Collections.ObjectModel;

namespace Solsarex.FACT.WebApi2.VO
{
    /// <summary>
    /// Representa el resultado de la operación de obtención de un tipo de resultado de gestión en CRM.
    /// </summary>
    public class CrmGestionResultadoTipoVO : NotificationObject, ICloneable
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase CrmGestionResultadoTipoVO.
        /// </summary>
        public CrmGestionResultadoTipoVO()
        {
            // Same defaults as CrmGestionTipoVO: zero id, empty strings, 1900-01-01 as the "not
            // set" date and an empty Guid, so a default instance has no identity.
            _id = 0;
            _codigo = String.Empty;
            _nombre = String.Empty;
            _activo = false;
            _creado = new DateTime(1900, 1, 1);
            _modificado = new DateTime(1900, 1, 1);
            _guid = String.Empty;
        }

        /// <summary>
        /// Inicializa una nueva instancia de la clase CrmGestionResultadoTipoVO con los valores especificados.
        /// </summary>
        /// <param name="_Id">Identificador del tipo de resultado de gestión en CRM.</param>
        /// <param name="_Codigo">Código del tipo de resultado de gestión en CRM.</param>
        /// <param name="_Nombre">Nombre del tipo de resultado de gestión en CRM.</param>
        /// <param name="_Activo">Indica si el tipo de resultado de gestión está activo.</param>
        /// <param name="_Creado">Fecha de creación del tipo de resultado de gestión en CRM.</param>
        /// <param name="_Modificado">Fecha de modificación del tipo de resultado de gestión en CRM.</param>
        /// <param name="_Guid">GUID del tipo de resultado de gestión en CRM.</param>
        public CrmGestionResultadoTipoVO(
            Int64 _Id,
            String _Codigo,
            String _Nombre,
            Boolean _Activo,
            DateTime _Creado,
            DateTime _Modificado,
            String _Guid)
        {
            // The constructor assigns fields directly, so no PropertyChanged is raised and null
            // strings are kept as given.
            _id = _Id;
            _codigo = _Codigo;
            _nombre = _Nombre;
            _activo = _Activo;
            _creado = _Creado;
            _modificado = _Modificado;
            _guid = _Guid;
        }

        #region GETTER => SETTER

        /// <summary>
        /// Each setter always raises PropertyChanged under a literal name; that name must be kept
        /// in step with the property name.
        /// </summary>
        private long _id;
        /// <summary>
        /// Identificador del tipo de resultado de la gestión. <br />
        /// </summary>
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                this.OnPropertyChanged("Id");
            }
        }

        private String _codigo;
        /// <summary>
        /// Código del tipo de resultado de la gestión. <br />
        /// </summary>
        public String Codigo
        {
            get { return _codigo; }
            set
            {
                // No uniqueness or format check is made on the code; duplicates are accepted by
                // this object.
                _codigo = value;
                this.OnPropertyChanged("Codigo");
            }
        }

        private String _nombre;
        /// <summary>
        /// Nombre del tipo de resultado de la gestión. <br />
        /// </summary>
        public String Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                this.OnPropertyChanged("Nombre");
            }
        }

        /// <summary>
        /// False by default, so a newly built type is inactive until set.
        /// </summary>
        private bool _activo;
        /// <summary>
        /// Indica si el tipo de resultado de la gestión está activo. <br />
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
        /// Fecha de creación del tipo de resultado de la gestión. <br />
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
        /// Fecha de modificación del tipo de resultado de la gestión. <br />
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

        private String _guid;
        /// <summary>
        /// GUID del tipo de resultado de la gestión. <br />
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
            // Shallow copy; safe to edit independently because every field is a value type or an
            // immutable string.
            return this.MemberwiseClone();
        }
        #endregion
    }

    /// <summary>
    /// Representa un objeto que contiene el resultado de una operación relacionada con el tipo de gestión en CRM.
    /// </summary>
    public class CrmGestionResultadoTipoResultVO
    {
        /// <summary>
        /// Valor del tipo de gestión.
        /// </summary>
        public CrmGestionResultadoTipoVO Value { get; set; }

        /// <summary>
        /// Indica si la operación se realizó correctamente.
        /// </summary>
        public bool Ok { get; set; }

        /// <summary>
        /// Mensaje asociado al resultado de la operación.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Número de elementos procesados durante la operación.
        /// </summary>
        public int Procesados { get; set; }
    }

    /// <summary>
    /// Representa un objeto que contiene el resultado de una operación relacionada con los tipos de resultado de las gestiones en CRM.
    /// </summary>
    public class CrmGestionResultadoTiposResultVO
    {
        /// <summary>
        /// Colección de tipos de resultado de gestiones en CRM.
        /// </summary>
        public ObservableCollection<CrmGestionResultadoTipoVO> Value { get; set; }

        /// <summary>
        /// Indica si la operación se realizó correctamente.
        /// </summary>
        public bool Ok { get; set; }

        /// <summary>
        /// Mensaje asociado al resultado de la operación.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Número de elementos procesados durante la operación.
        /// </summary>
        public int Procesados { get; set; }
    }

    /// <summary>
    /// Representa el objeto CrmGestionTipoVO que contiene información sobre un tipo de gestion del CRM.
    /// </summary>
    public class CrmGestionTipoVO : NotificationObject, ICloneable
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase CrmGestionTipoVO.
        /// </summary>
        public CrmGestionTipoVO()
        {
            // Zero id, empty text and 1900-01-01 dates mark an unsaved catalogue entry; Guid is
            // not generated here, unlike CrmGestionVO.
            _id = 0;
            _codigo = String.Empty;
            _nombre = String.Empty;
            _activo = false;
            _creado = new DateTime(1900, 1, 1);
            _modificado = new DateTime(1900, 1, 1);
            _guid = String.Empty;
        }

        /// <summary>
        /// Inicializa una nueva instancia de la clase CrmGestionTipoVO con los valores especificados.
        /// </summary>
        /// <param name="_Id">Identificador único del tipo de gestion</param>
        /// <param name="_Codigo">Código alfanumérico del tipo de gestion</param>
        /// <param name="_Nombre">Nombre del tipo de gestion</param>
        /// <param name="_Activo">Indica si el tipo de gestion está activo</param>
        /// <param name="_Creado">Fecha de creación del tipo de gestion</param>
        /// <param name="_Modificado">Fecha de modificación del tipo de gestion</param>
        /// <param name="_Guid">Identificador único del tipo de gestion en formato GUID</param>
        public CrmGestionTipoVO(
            Int64 _Id,
            String _Codigo,
            String _Nombre,
            Boolean _Activo,
            DateTime _Creado,
            DateTime _Modificado,
            String _Guid)
        {
            // Plain field assignment with no notifications or validation; null arguments are
            // stored as null.
            _id = _Id;
            _codigo = _Codigo;
            _nombre = _Nombre;
            _activo = _Activo;
            _creado = _Creado;
            _modificado = _Modificado;
            _guid = _Guid;
        }

        #region GETTER => SETTER

        /// <summary>
        /// Setters always notify, even when the value is unchanged.
        /// </summary>
        private long _id;
        /// <summary>
        /// Identificador único del tipo de la gestión. <br />
        /// </summary>
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                this.OnPropertyChanged("Id");
            }
        }

        private String _codigo;
        /// <summary>
        /// Código alfanumérico del tipo de la gestión. <br />
        /// </summary>
        public String Codigo
        {
            get { return _codigo; }
            set
            {
                // Accepted as given, with no trimming, case change or length check.
                _codigo = value;
                this.OnPropertyChanged("Codigo");
            }
        }

        private String _nombre;
        /// <summary>
        /// Nombre del tipo de la gestión. <br />
        /// </summary>
        public String Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                this.OnPropertyChanged("Nombre");
            }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _activo;
        /// <summary>
        /// Indica si el tipo de la gestión está activo. <br />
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
        /// Fecha de creación del tipo de la gestión. <br />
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
        /// Fecha de modificación del tipo de la gestión. <br />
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

        private String _guid;
        /// <summary>
        /// GUID del tipo de la gestión. <br />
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
            // Shallow copy; since all fields are values or strings, copy and original do not share
            // mutable state.
            return this.MemberwiseClone();
        }
        #endregion
    }

    /// <summary>
    /// Representa un objeto que contiene el resultado de una operación relacionada con el tipo de gestion en CRM.
    /// </summary>
    public class CrmGestionTipoResultVO
    {
        /// <summary>
        /// Valor del tipo de gestión.
        /// </summary>
        public CrmGestionTipoVO Value { get; set; }

        /// <summary>
        /// Indica si la operación se realizó correctamente.
        /// </summary>
        public bool Ok { get; set; }

        /// <summary>
        /// Mensaje asociado al resultado de la operación.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Número de elementos procesados durante la operación.
        /// </summary>
        public int Procesados { get; set; }
    }

    /// <summary>
    /// Representa un objeto que contiene el resultado de una operación relacionada con los tipos de gestion en CRM.
    /// </summary>
    public class CrmGestionTiposResultVO
    {
        /// <summary>
        /// Colección de tipos de gestión en CRM.
        /// </summary>
        public ObservableCollection<CrmGestionTipoVO> Value { get; set; }

        /// <summary>
        /// Indica si la operación se realizó correctamente.
        /// </summary>
        public bool Ok { get; set; }

        /// <summary>
        /// Mensaje asociado al resultado de la operación.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Número de elementos procesados durante la operación.
        /// </summary>
        public int Procesados { get; set; }
    }
}
