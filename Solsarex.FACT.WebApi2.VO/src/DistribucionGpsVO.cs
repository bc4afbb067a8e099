using System;
using Solsarex.Comun2.VO;
using System.Collections.ObjectModel;

namespace Solsarex.FACT.WebApi2.VO
{
    /// <summary>
    /// Representa el objeto DistribucionGpsVO que contiene información sobre una distribución de recibos.
    /// </summary>
    public class DistribucionGpsVO : NotificationObject, ICloneable
    {
        #region Constructores
        /// <summary>
        /// Inicializa una nueva instancia de la clase DistribucionGpsVO.
        /// </summary>
        public DistribucionGpsVO()
        {
            // Zero coordinates are the default, so a position never received cannot be told apart
            // from a real 0, 0 point by value alone.
            _id = 0;
            _altitud = 0;
            _latitud = 0;
            _longitud = 0;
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
                _id = value;
                this.OnPropertyChanged("Id");
            }
        }

        /// <summary>
        /// decimal keeps the decimal digits exactly as received rather than as binary floating
        /// point. No range is enforced: latitude outside ±90 or longitude outside ±180 is stored
        /// unchanged.
        /// </summary>
        private decimal _altitud;
        /// <summary>
        /// Altitud de la distribución. <br />
        /// </summary>
        public decimal Altitud
        {
            get { return _altitud; }
            set
            {
                _altitud = value;
                this.OnPropertyChanged("Altitud");
            }
        }

        private decimal _latitud;
        /// <summary>
        /// Latitud de la distribución. <br />
        /// </summary>
        public decimal Latitud
        {
            get { return _latitud; }
            set
            {
                // Stored as given, with no validation; the setter always notifies.
                _latitud = value;
                this.OnPropertyChanged("Latitud");
            }
        }

        private decimal _longitud;
        /// <summary>
        /// Longitud de la distribución. <br />
        /// </summary>
        public decimal Longitud
        {
            get { return _longitud; }
            set
            {
                _longitud = value;
                this.OnPropertyChanged("Longitud");
            }
        }

        #endregion

        #region ICloneable
        /// <summary>
        /// Crea una copia del objeto DistribucionGpsVO actual.
        /// </summary>
        /// <returns>Una copia del objeto DistribucionGpsVO actual.</returns>
        public object Clone()
        {
            // Shallow copy of value-type fields only, so the copy is independent.
            return this.MemberwiseClone();
        }
        #endregion
    }
    /// <summary>
    /// Representa el resultado de obtener la posición GPS de una distribución.
    /// </summary>
    public class DistribucionGpsResultVO
    {
        /// <summary>
        /// Obtiene o establece el valor asociado con la distribucion.
        /// </summary>
        public DistribucionGpsVO Value { get; set; }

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
    /// Representa el resultado de obtener varias distribuciones de recibos.
    /// </summary>
    public class DistribucionesGpsResultVO
    {
        /// <summary>
        /// Obtiene o establece una colección de distribuciones de recibos.
        /// </summary>
        public ObservableCollection<DistribucionGpsVO> Value { get; set; }

        /// <summary>
        /// Indica si la obtención de las distribuciones fue exitosa.
        /// </summary>
        public bool Ok { get; set; }

        /// <summary>
        /// Mensaje asociado al resultado de la obtención de distribuciones.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Número de distribuciones procesadas en la obtención.
        /// </summary>
        public int Procesados { get; set; }
    }
}
