/*
 * Holds login data: Usuario, Clave, CodigoAgencia and an integer Tipo. Each property notifies on
 * change through the inherited OnPropertyChanged, and Clone makes a shallow copy.
 */
using System;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class LoginVO : NotificationObject, ICloneable
    {
        #region Fields
        private String _usuario;
        private String _clave;
        private String _codigoAgencia;
        private Int32 _tipo;
        #endregion
        #region Constructors
        /// <summary>
        /// Tipo is assigned through its property, so construction already raises one "Tipo"
        /// notification. CodigoAgencia is never set here and stays null until assigned.
        /// </summary>
        public LoginVO()
        {
            _usuario = String.Empty;
            _clave = String.Empty;
            Tipo = 0;
        }
        /// <summary>
        /// Takes no agency code, so CodigoAgencia stays null unless assigned afterwards. The
        /// strings are stored as given, without checks.
        /// </summary>
        public LoginVO(String _Usuario, String _Clave, Int32 _Tipo)
        {
            _usuario = _Usuario;
            _clave = _Clave;
            Tipo = _Tipo;
        }
        #endregion
        #region Properties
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
        public String CodigoAgencia
        {
            get { return _codigoAgencia; }
            set { _codigoAgencia = value; OnPropertyChanged("CodigoAgencia"); }
        }
        public Int32 Tipo
        {
            get {return _tipo;}
            set { _tipo = value; OnPropertyChanged("Tipo"); }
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
