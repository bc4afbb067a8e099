using System;
using Solsarex.Comun2.VO;
using System.Collections.ObjectModel;

namespace Solsarex.FACT.WebApi2.VO
{
    /// <summary>
    /// Representa el objeto DistribucionRechazoVO que contiene información sobre una distribución de recibos con estado de rechazo.
    /// </summary>
    public class DistribucionRechazoVO : NotificationObject, ICloneable
    {
        #region Constructores
        /// <summary>
        /// Inicializa una nueva instancia de la clase DistribucionRechazoVO.
        /// </summary>
        public DistribucionRechazoVO()
        {
            // Zero id and false mean no delivery loaded and not rejected; the two cannot be told
            // apart from a real non-rejected delivery whose id is 0.
            _id = 0;
            _rechazo = false;
        }
        #endregion

        #region Setter => Getter
        private long _id;
        /// <summary>
        /// Identificador único de la distribución. <br />
        /// </summary>
        public long Id
        {
            get { return _id; }
            set
            {
                // Setters always raise PropertyChanged, even for an unchanged value.
                _id = value;
                this.OnPropertyChanged("Id");
            }
        }

        private bool _rechazo;
        /// <summary>
        /// Indica si la distribución está en estado de rechazo. <br />
        /// </summary>
        public bool Rechazo
        {
            get { return _rechazo; }
            set
            {
                // The notification name "Rechazo" must match the property name for bindings to
                // refresh.
                _rechazo = value;
                this.OnPropertyChanged("Rechazo");
            }
        }
        #endregion
        #region ICloneable
        /// <summary>
        /// Crea una copia del objeto DistribucionRechazoVO actual.
        /// </summary>
        /// <returns>Una copia del objeto DistribucionRechazoVO actual.</returns>
        public object Clone()
        {
            // La copia de los valores de tipo primitivo se realiza con MemberWiseClone()
            // Con objetos tipo referencia se debe hacer de forma manual
            return this.MemberwiseClone();
        }
        #endregion
    }
    /// <summary>
    /// Representa el resultado de una distribución de rechazo.
    /// </summary>
    public class DistribucionRechazoResultVO
    {
        /// <summary>
        /// Valor de la distribución de rechazo.
        /// </summary>
        public DistribucionRechazoVO Value { get; set; }

        /// <summary>
        /// Indica si la operación se realizó correctamente.
        /// </summary>
        public bool Ok { get; set; }

        /// <summary>
        /// Mensaje asociado a la operación.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Número de procesados en la operación.
        /// </summary>
        public int Procesados { get; set; }
    }
    /// <summary>
    /// Representa el resultado de varias distribuciones de rechazo.
    /// </summary>
    public class DistribucionesRechazoResultVO
    {
        /// <summary>
        /// Colección de distribuciones de rechazo.
        /// </summary>
        public ObservableCollection<DistribucionRechazoVO> Value { get; set; }

        /// <summary>
        /// Indica si la operación se realizó correctamente.
        /// </summary>
        public bool Ok { get; set; }

        /// <summary>
        /// Mensaje asociado a la operación.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Número de elementos procesados en la operación.
        /// </summary>
        public int Procesados { get; set; }
    }
}
