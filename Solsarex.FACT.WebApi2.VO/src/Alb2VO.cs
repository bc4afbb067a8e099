/*
 * Extends AlbVO with a recipient postcode and country, origin and destination agency codes, a
 * client code and a numeric route code. Each of these raises a change notification when set, as
 * the inherited properties do.
 */
using System;

namespace Solsarex.FACT.WebApi2.VO
{
    /// <summary>
    /// The inherited Clone called on an Alb2VO returns an Alb2VO, because MemberwiseClone builds an
    /// object of the runtime type, so the fields declared here are copied too.
    /// </summary>
    public class Alb2VO:AlbVO
    {
        private String _destinatarioCodigoPostal;
        private String _destinatarioPais;
        private String _agenciaOrigen;
        private String _agenciaDestino;
        private String _clienteCodigo;
        private Int32 _rutaCodigo;

        /// <summary>
        /// The parameterless AlbVO constructor runs first; this one only sets the fields declared
        /// here. There is no constructor that takes values, so instances are filled through their
        /// properties.
        /// </summary>
        public Alb2VO()
        {
            _clienteCodigo = string.Empty;
            _destinatarioCodigoPostal = string.Empty;
            _destinatarioPais = string.Empty;
            _agenciaOrigen = string.Empty;
            _agenciaDestino = string.Empty;
            _rutaCodigo = 0;
        }

        /// <summary>
        /// Stored apart from the inherited CodigoPostal, so setting one leaves the other unchanged.
        /// </summary>
        public String DestinatarioCodigoPostal
        {
            get
            {
                return _destinatarioCodigoPostal;
            }
            set
            {
                _destinatarioCodigoPostal = value;
                this.OnPropertyChanged("DestinatarioCodigoPostal");
            }
        }

        public String DestinatarioPais
        {
            get
            {
                return _destinatarioPais;
            }
            set
            {
                _destinatarioPais = value;
                this.OnPropertyChanged("DestinatarioPais");
            }
        }

        public String AgenciaOrigen
        {
            get
            {
                return _agenciaOrigen;
            }
            set
            {
                _agenciaOrigen = value;
                this.OnPropertyChanged("AgenciaOrigen");
            }
        }

        public String AgenciaDestino
        {
            get
            {
                return _agenciaDestino;
            }
            set
            {
                _agenciaDestino = value;
                this.OnPropertyChanged("AgenciaDestino");
            }
        }

        /// <summary>
        /// Separate from the inherited CodCliente; the two can hold different values at the same
        /// time.
        /// </summary>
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

        public Int32 RutaCodigo
        {
            get
            {
                return _rutaCodigo;
            }
            set
            {
                _rutaCodigo = value;
                this.OnPropertyChanged("RutaCodigo");
            }
        }
    }
}
