/*
 * Extends AlbVO with a recipient address and a client code, both starting empty and raising a
 * change notification when set.
 */
using System;

namespace Solsarex.FACT.WebApi2.VO
{
    public class Alb3VO: AlbVO
    {
        private String _destinatarioDireccion;
        private String _clienteCodigo;

        public Alb3VO()
        {
           _clienteCodigo = string.Empty;
            _destinatarioDireccion = string.Empty;
        }
        /// <summary>
        /// Kept apart from the inherited DireccionDestinatario and CodCliente, so each pair can
        /// hold different values.
        /// </summary>
        public String DestinatarioDireccion
        {
            get
            {
                return _destinatarioDireccion;
            }
            set
            {
                _destinatarioDireccion = value;
                this.OnPropertyChanged("DestinatarioDireccion");
            }
        }

        public String ClienteCodigo
        {
            get
            {
                return _clienteCodigo;
            }
            set
            {
                _clienteCodigo = value;
                this.OnPropertyChanged("ClienteCodigo");
            }
        }
    }
}
