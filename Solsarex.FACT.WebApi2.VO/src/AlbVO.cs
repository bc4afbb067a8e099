/*
 * Defines the base record that Alb2VO and Alb3VO extend: ids, a count, client, recipient and
 * agency data and a date. These are exposed as properties that raise a change notification through
 * the inherited OnPropertyChanged. Two result wrappers return either one record or an
 * ObservableCollection of them, each with an Ok flag, a message and a Procesados count. Clone
 * gives a shallow copy of whatever runtime type it is called on.
 */
using System;
using System.Collections.ObjectModel;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.WebApi2.VO
{
    public class AlbVO : NotificationObject, ICloneable
    {
        private Int64 _id;
        private Int64 _albaran;
        private Int32 _bultos;
        private String _CodCliente;
        private String _NombreDestinatario;
        private String _DireccionDestinatario;
        private String _agenciacargo;
        private String _expedicion;
        private String _codigopostal;
        private String _pais;
        private DateTime _fecha;

        /// <summary>
        /// CodCliente, NombreDestinatario and DireccionDestinatario are not assigned here, so they
        /// start as null while the other text fields start empty. Fecha starts at
        /// DateTime.MinValue.
        /// </summary>
        public AlbVO()
        {
            _id = 0;
            _albaran = 0;
            _bultos = 0;
            _agenciacargo = string.Empty;
            _expedicion = string.Empty;
            _codigopostal = string.Empty;
            _pais = string.Empty;
        }

        /// <summary>
        /// This constructor does not run the parameterless one, so the same three text fields stay
        /// null and Fecha stays at DateTime.MinValue; no notifications are raised. Alb2VO and
        /// Alb3VO call the parameterless constructor, not this one.
        /// </summary>
        public AlbVO(Int64 _Id, Int64 _Albaran, Int32 _Bultos, String _AgenciaCargo, String _Expedicion, String _CodigoPostal, String _Pais)
        {
            _id = _Id;
            _albaran = _Albaran;
            _bultos = _Bultos;
            _agenciacargo = _AgenciaCargo;
            _expedicion = _Expedicion;
            _codigopostal = _CodigoPostal;
            _pais = _Pais;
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
                this.OnPropertyChanged("Id");
            }
        }

        public Int64 Albaran
        {
            get
            {
                return _albaran;
            }
            set
            {
                _albaran = value;
                this.OnPropertyChanged("Albaran");
            }
        }

        /// <summary>
        /// Stored as given, with no range check, so zero or negative counts are kept.
        /// </summary>
        public Int32 Bultos
        {
            get
            {
                return _bultos;
            }
            set
            {
                _bultos = value;
                this.OnPropertyChanged("Bultos");
            }
        }

        public String CodCliente
        {
            get
            {
                return _CodCliente;
            }
            set
            {
                _CodCliente = value;
                this.OnPropertyChanged("CodCliente");
            }
        }

        public String NombreDestinatario
        {
            get
            {
                return _NombreDestinatario;
            }
            set
            {
                _NombreDestinatario = value;
                this.OnPropertyChanged("NombreDestinatario");
            }
        }

        public String DireccionDestinatario
        {
            get
            {
                return _DireccionDestinatario;
            }
            set
            {
                _DireccionDestinatario = value;
                this.OnPropertyChanged("DireccionDestinatario");
            }
        }




        public String AgenciaCargo
        {
            get
            {
                return _agenciacargo;
            }
            set
            {
                _agenciacargo = value;
                this.OnPropertyChanged("AgenciaCargo");
            }
        }

        public String Expedicion
        {
            get
            {
                return _expedicion;
            }
            set
            {
                _expedicion = value;
                this.OnPropertyChanged("Expedicion");
            }
        }

        public String CodigoPostal
        {
            get
            {
                return _codigopostal;
            }
            set
            {
                _codigopostal = value;
                this.OnPropertyChanged("CodigoPostal");
            }
        }

        public String Pais
        {
            get
            {
                return _pais;
            }
            set
            {
                _pais = value;
                this.OnPropertyChanged("Pais");
            }
        }

        public DateTime Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                // Only Fecha compares before storing: assigning the current value returns here
                // without a notification, while every other setter notifies on each assignment.
                if (value == _fecha)
                    return;
                _fecha = value;
                this.OnPropertyChanged("Fecha");
            }
        }

        /// <summary>
        /// The cast is to AlbVO, but the object built is of the runtime type, so derived fields are
        /// copied as well. String fields end up shared, which does no harm since strings cannot
        /// change.
        /// </summary>
        public object Clone()
        {
            return (AlbVO)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Nothing ties Ok to Value: Value can be null whatever Ok says, and Procesados stays 0 unless
    /// set.
    /// </summary>
    public class AlbResultVO
    {
        public AlbVO Value { get; set; }

        public Boolean Ok { get; set; }

        public String Message { get; set; }

        public Int32 Procesados { get; set; }
    }

    /// <summary>
    /// Value starts null rather than as an empty collection, so callers check it before
    /// enumerating.
    /// </summary>
    public class AlbesResultVO
    {
        public ObservableCollection<AlbVO> Value { get; set; }

        public Boolean Ok { get; set; }

        public String Message { get; set; }

        public Int32 Procesados { get; set; }
    }


}
