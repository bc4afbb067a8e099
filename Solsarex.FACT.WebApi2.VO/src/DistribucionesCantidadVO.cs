using System;
using Solsarex.Comun2.VO;
using System.Collections.ObjectModel;

namespace Solsarex.FACT.WebApi2.VO
{
    /// <summary>
    /// Representa las cantidades de distribuciones por estado.
    /// </summary>
    public class DistribucionesCantidadVO : NotificationObject, ICloneable
    {
        #region Constructores
        /// <summary>
        /// Inicializa una nueva instancia de la clase DistribucionesCantidadVO.
        /// </summary>
        public DistribucionesCantidadVO()
        {
            // All counts start at zero, so an empty result reads as no deliveries in any status.
            _terminados = 0;
            _noterminados = 0;
            _incidencias = 0;
        }

        /// <summary>
        /// Inicializa una nueva instancia de la clase DistribucionesCantidadVO con las cantidades especificadas.
        /// </summary>
        /// <param name="_Terminados">Cantidad de distribuciones terminadas.</param>
        /// <param name="_NoTerminados">Cantidad de distribuciones no terminadas.</param>
        /// <param name="_Incidencias">Cantidad de distribuciones con incidencias.</param>
        public DistribucionesCantidadVO(int _Terminados, int _NoTerminados, int _Incidencias)
        {
            // The counts are stored as given. Negatives are not rejected, and nothing ties the
            // three values together; for example, Incidencias is not required to be at most
            // Terminados + NoTerminados.
            _terminados = _Terminados;
            _noterminados = _NoTerminados;
            _incidencias = _Incidencias;
        }
        #endregion

        #region Setter => Getter
        /// <summary>
        /// Cantidad de distribuciones terminadas.
        /// </summary>
        private int _terminados;
        /// <summary>
        /// Cantidad de distribuciones terminadas.
        /// </summary>
        public int Terminados
        {
            // The setter raises PropertyChanged on every assignment, including when the value is
            // unchanged.
            get { return _terminados; }
            set
            {
                _terminados = value;
                OnPropertyChanged("Terminados");
            }
        }

        /// <summary>
        /// Cantidad de distribuciones no terminadas.
        /// </summary>
        private int _noterminados;
        /// <summary>
        /// Cantidad de distribuciones no terminadas.
        /// </summary>
        public int NoTerminados
        {
            get { return _noterminados; }
            set
            {
                _noterminados = value;
                OnPropertyChanged("NoTerminados");
            }
        }

        /// <summary>
        /// Cantidad de distribuciones con incidencias.
        /// </summary>
        private int _incidencias;
        /// <summary>
        /// Cantidad de distribuciones con incidencias.
        /// </summary>
        public int Incidencias
        {
            get { return _incidencias; }
            set
            {
                _incidencias = value;
                OnPropertyChanged("Incidencias");
            }
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// Crea una copia del objeto DistribucionesCantidadVO actual.
        /// </summary>
        /// <returns>Una copia del objeto DistribucionesCantidadVO actual.</returns>
        public object Clone()
        {
            // Shallow copy of three ints, so the copy is fully independent.
            return this.MemberwiseClone();
        }
        #endregion
    }
    /// <summary>
    /// Representa el resultado de la obtención de las cantidades de distribuciones.
    /// </summary>
    public class DistribucionesCantidadResultVO
    {
        /// <summary>
        /// Obtiene o establece las cantidades de distribuciones.
        /// </summary>
        public DistribucionesCantidadVO Value { get; set; }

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
    /// Representa el resultado de la obtención de varios conjuntos de cantidades de distribuciones.
    /// </summary>
    public class DistribucionesCantidadesResultVO
    {
        /// <summary>
        /// Obtiene o establece una colección de cantidades de distribuciones.
        /// </summary>
        public ObservableCollection<DistribucionesCantidadVO> Value { get; set; }

        /// <summary>
        /// Indica si la obtención de cantidades fue exitosa.
        /// </summary>
        public bool Ok { get; set; }

        /// <summary>
        /// Mensaje asociado al resultado de la obtención de cantidades.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Número de procesados en la obtención de cantidades.
        /// </summary>
        public int Procesados { get; set; }
    }
}
