/*
 * Holds one configuration record. It has three sets of document-manager FTP settings, each with a
 * user, a password string, a URL and an FTPS flag, plus an active flag, creation and modification
 * times and a Guid string. Each property setter stores the value and then calls the inherited
 * OnPropertyChanged with the property's name, so bound listeners see every change made through a
 * property. The constructors write the fields directly and raise no notifications. Clone returns a
 * shallow MemberwiseClone copy.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class FactConfiguracionVO : NotificationObject, ICloneable
    {
        #region Fields
        /// <summary>
        /// The first FTP set's user, password and URL fields and properties carry no digit in their
        /// names, while its FTPS flag uses 1. The second and third sets use 2 and 3 throughout.
        /// </summary>
        private Int64 _id;
        private String _gestordocumentalftpUser;
        private String _gestordocumentalftpPass;
        private String _gestordocumentalftpUrl;
        private Boolean _gestordocumentalftp1ftps;
        private String _gestordocumentalftp2user;
        private String _gestordocumentalftp2pass;
        private String _gestordocumentalftp2url;
        private Boolean _gestordocumentalftp2ftps;
        private String _gestordocumentalftp3user;
        private String _gestordocumentalftp3pass;
        private String _gestordocumentalftp3url;
        private Boolean _gestordocumentalftp3ftps;
        private Boolean _activo;
        /// <summary>
        /// Creado and Modificado share one fixed early default. It is not DateTime.MinValue, so any
        /// check for an unset timestamp must compare against the value built in the parameterless
        /// constructor.
        /// </summary>
        private DateTime _creado;
        private DateTime _modificado;
        private String _guid;
        #endregion
        #region Constructors
        /// <summary>
        /// Gives every string field String.Empty, every flag false, Id 0 and both timestamps the
        /// same fixed early DateTime, so no property reads as null after construction. The Guid
        /// string stays empty and is not generated here.
        /// </summary>
        public FactConfiguracionVO()
        {
            _id = 0;
            _gestordocumentalftpUser = String.Empty;
            _gestordocumentalftpPass = String.Empty;
            _gestordocumentalftpUrl = String.Empty;
            _gestordocumentalftp1ftps = false;
            _gestordocumentalftp2user = String.Empty;
            _gestordocumentalftp2pass = String.Empty;
            _gestordocumentalftp2url = String.Empty;
            _gestordocumentalftp2ftps = false;
            _gestordocumentalftp3user = String.Empty;
            _gestordocumentalftp3pass = String.Empty;
            _gestordocumentalftp3url = String.Empty;
            _gestordocumentalftp3ftps = false;
            _activo = false;
            _creado = new DateTime(1900, 1, 1);
            _modificado = new DateTime(1900, 1, 1);
            _guid = String.Empty;
        }
        /// <summary>
        /// Copies all seventeen arguments straight into the fields with no checks, so a null string
        /// stays null. Each FTP group is read in the order user, password, URL, FTPS. Because the
        /// setters are bypassed, no change notification is raised.
        /// </summary>
        public FactConfiguracionVO(Int64 _Id, String _GestorDocumentalFTP1User, String _GestorDocumentalFTP1Pass, String _GestorDocumentalFTP1URL, Boolean _GestorDocumentalFTP1FTPS, String _GestorDocumentalFTP2User, String _GestorDocumentalFTP2Pass, String _GestorDocumentalFTP2URL, Boolean _GestorDocumentalFTP2FTPS, String _GestorDocumentalFTP3User, String _GestorDocumentalFTP3Pass, String _GestorDocumentalFTP3URL, Boolean _GestorDocumentalFTP3FTPS, Boolean _Activo, DateTime _Creado, DateTime _Modificado, String _Guid)
        {
            _id = _Id;
            _gestordocumentalftpUser = _GestorDocumentalFTP1User;
            _gestordocumentalftpPass = _GestorDocumentalFTP1Pass;
            _gestordocumentalftpUrl = _GestorDocumentalFTP1URL;
            _gestordocumentalftp1ftps = _GestorDocumentalFTP1FTPS;
            _gestordocumentalftp2user = _GestorDocumentalFTP2User;
            _gestordocumentalftp2pass = _GestorDocumentalFTP2Pass;
            _gestordocumentalftp2url = _GestorDocumentalFTP2URL;
            _gestordocumentalftp2ftps = _GestorDocumentalFTP2FTPS;
            _gestordocumentalftp3user = _GestorDocumentalFTP3User;
            _gestordocumentalftp3pass = _GestorDocumentalFTP3Pass;
            _gestordocumentalftp3url = _GestorDocumentalFTP3URL;
            _gestordocumentalftp3ftps = _GestorDocumentalFTP3FTPS;
            _activo = _Activo;
            _creado = _Creado;
            _modificado = _Modificado;
            _guid = _Guid;
        }
        #endregion
        #region Properties
        public Int64 Id
        {
            get{ return _id; }
            // The literal passed to OnPropertyChanged must equal the property name exactly. If a
            // property is renamed without updating its literal, listeners keep waiting on the old
            // name.
            set{ _id = value; OnPropertyChanged("Id"); }
        }
        public String GestorDocumentalFTPUser
        {
            get{ return _gestordocumentalftpUser; }
            set{ _gestordocumentalftpUser = value; OnPropertyChanged("GestorDocumentalFTPUser"); }
        }
        public String GestorDocumentalFTPPass
        {
            get{ return _gestordocumentalftpPass; }
            set{ _gestordocumentalftpPass = value; OnPropertyChanged("GestorDocumentalFTPPass"); }
        }
        public String GestorDocumentalFTPUrl
        {
            get{ return _gestordocumentalftpUrl; }
            set{ _gestordocumentalftpUrl = value; OnPropertyChanged("GestorDocumentalFTPUrl"); }
        }
        /// <summary>
        /// Despite the digit, this flag belongs to the same first FTP set as
        /// GestorDocumentalFTPUser, GestorDocumentalFTPPass and GestorDocumentalFTPUrl.
        /// </summary>
        public Boolean GestorDocumentalFTP1FTPS
        {
            get{ return _gestordocumentalftp1ftps; }
            set{ _gestordocumentalftp1ftps = value; OnPropertyChanged("GestorDocumentalFTP1FTPS"); }
        }
        public String GestorDocumentalFTP2User
        {
            get{ return _gestordocumentalftp2user; }
            set{ _gestordocumentalftp2user = value; OnPropertyChanged("GestorDocumentalFTP2User"); }
        }
        public String GestorDocumentalFTP2Pass
        {
            get{ return _gestordocumentalftp2pass; }
            set{ _gestordocumentalftp2pass = value; OnPropertyChanged("GestorDocumentalFTP2Pass"); }
        }
        public String GestorDocumentalFTP2Url
        {
            get{ return _gestordocumentalftp2url; }
            set{ _gestordocumentalftp2url = value; OnPropertyChanged("GestorDocumentalFTP2Url"); }
        }
        public Boolean GestorDocumentalFTP2FTPS
        {
            get{ return _gestordocumentalftp2ftps; }
            set{ _gestordocumentalftp2ftps = value; OnPropertyChanged("GestorDocumentalFTP2FTPS"); }
        }
        public String GestorDocumentalFTP3User
        {
            get{ return _gestordocumentalftp3user; }
            set{ _gestordocumentalftp3user = value; OnPropertyChanged("GestorDocumentalFTP3User"); }
        }
        public String GestorDocumentalFTP3Pass
        {
            get{ return _gestordocumentalftp3pass; }
            set{ _gestordocumentalftp3pass = value; OnPropertyChanged("GestorDocumentalFTP3Pass"); }
        }
        public String GestorDocumentalFTP3Url
        {
            get{ return _gestordocumentalftp3url; }
            set{ _gestordocumentalftp3url = value; OnPropertyChanged("GestorDocumentalFTP3Url"); }
        }
        public Boolean GestorDocumentalFTP3FTPS
        {
            get{ return _gestordocumentalftp3ftps; }
            set{ _gestordocumentalftp3ftps = value; OnPropertyChanged("GestorDocumentalFTP3FTPS"); }
        }
        public Boolean Activo
        {
            get{ return _activo; }
            set{ _activo = value; OnPropertyChanged("Activo"); }
        }
        public DateTime Creado
        {
            get { return _creado; }
            // Every assignment raises the notification, even when the new value equals the old
            // one, because the setter does not compare them.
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
        /// MemberwiseClone copies every field value into a new object. All fields here are value
        /// types or immutable strings, so changing the copy through its setters leaves the original
        /// untouched.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
