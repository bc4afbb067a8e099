/*
 * Loads the customer list through ClientesBLL, converts it with Tools.CliVO2CliResuVO and keeps it
 * in two collections. Filtrar refills Listado in place with the entries whose text fields contain
 * the filter, ignoring case, and Cantidad follows Listado's count after each change. Datos must
 * run before Filtrar has anything to show, because Filtrar only reads ListadoCompleto.
 * BorrarSeleccion and NuevoRegistro change only the visible list.
 */
using FactApp2.VO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;
using Solsarex.FACT.App2.Herramientas;

namespace Solsarex.FACT.App2.ViewModels
{
    /// <summary>
    /// Customer list: ListadoCompleto holds the full server result and Listado the filtered view bound to the
    /// UI.
    /// </summary>
    class ClisVM : BaseVM
    {
        #region Propiedades

        private ObservableCollection<CliResuVO> _listado;
        public ObservableCollection<CliResuVO> Listado
        {
            get
            {
                return _listado;
            }
            set
            {
                _listado = value;
                OnPropertyChanged("Listado");
            }
        }

        private ObservableCollection<CliResuVO> _listadoCompleto;
        public ObservableCollection<CliResuVO> ListadoCompleto
        {
            get
            {
                return _listadoCompleto;
            }
            set
            {
                _listadoCompleto = value;
                OnPropertyChanged("ListadoCompleto");
            }
        }

        /// <summary>
        /// Starts as a new empty CliResuVO, not null, so a first BorrarSeleccion finds nothing to
        /// remove.
        /// </summary>
        private CliResuVO _Sleccion;
        public CliResuVO Seleccion
        {
            get
            {
                return _Sleccion;
            }
            set
            {
                _Sleccion = value;
                OnPropertyChanged("Seleccion");
            }
        }

        /// <summary>
        /// Recomputed from Listado.Count by each method that changes Listado.
        /// </summary>
        private int _cantidad;
        public int Cantidad
        {
            get
            {
                return _cantidad;
            }
            set
            {
                _cantidad = value;
                OnPropertyChanged("Cantidad");
            }
        }

        private string _Filtro;
        public string Filtro
        {
            get
            {
                return _Filtro;
            }
            set
            {
                _Filtro = value;
                OnPropertyChanged("Filtro");
            }
        }



        /// <summary>
        /// Set to true for the duration of Datos and reset on both the success path and the failure
        /// path.
        /// </summary>
        private bool _refrescandoEsta;
        public bool RefrescandoEsta
        {
            get
            {
                return _refrescandoEsta;
            }
            set
            {
                _refrescandoEsta = value;
                OnPropertyChanged("RefrescandoEsta");
            }
        }

        #endregion

        #region Consultas

        private ClientesBLL bl;
        #endregion

        public ClisVM()
        {
            Titulo = "Clientes";
            _refrescandoEsta = false;
            _listado = new ObservableCollection<CliResuVO>();
            _listadoCompleto = new ObservableCollection<CliResuVO>();
            _Sleccion = new CliResuVO();
            _cantidad = 0;
            bl = new ClientesBLL();
            bl.Ini();
        }

        public async Task Datos()
        {
            // The filter is cleared first, so the reloaded list is shown unfiltered.
            RefrescandoEsta = true;

            Filtro = string.Empty;

            var r = new ClisResultVO();
            r = await bl.ClisListado();

            // On failure both collections keep their previous contents.
            if (r.Ok == false)
            {
                Mensaje = r.Message;
                RefrescandoEsta = false;
                return;
            }

            // ListadoCompleto must be rebuilt before Listado so that later calls to Filtrar work on the fresh
            // data.
            ListadoCompleto = Tools.CliVO2CliResuVO(r.Value);
            // Listado is cleared and refilled rather than replaced, so the same bound collection
            // instance stays in use.
            Listado.Clear();

            // Listado receives the same item references as ListadoCompleto, so removing items from
            // Listado does not affect ListadoCompleto.
            for (int i = 0; i < ListadoCompleto.Count; i++)
            {
                Listado.Add(ListadoCompleto[i]);
            }

            Cantidad = Listado.Count;

            RefrescandoEsta = false;
        }

        /// <summary>
        /// A null, empty or whitespace-only filter restores every item. Any other filter keeps the
        /// items where RazonSocial, NombreComercial or Informacion contains it after lowercasing
        /// both sides; for example, "nor" matches a RazonSocial of "Norte SA".
        /// </summary>
        public void Filtrar(String _Filtro)
        {

            // The filter is stored even when it is blank, so the Filtro property reflects the last
            // call.
            Filtro = _Filtro;

            Listado.Clear();

            if (string.IsNullOrWhiteSpace(Filtro))
            {
                for (int i = 0; i < ListadoCompleto.Count; i++)
                {
                    Listado.Add(ListadoCompleto[i]);
                }
            }
            else
            {
                // A null in any of the three fields counts as empty text.
                var y = new ObservableCollection<CliResuVO>(ListadoCompleto.Where(x => (x.RazonSocial ?? string.Empty).ToLower().Contains(Filtro.ToLower())
                                                                || (x.NombreComercial ?? string.Empty).ToLower().Contains(Filtro.ToLower())
                                                                || (x.Informacion ?? string.Empty).ToLower().Contains(Filtro.ToLower())));
                for (int i = 0; i < y.Count; i++)
                {
                    Listado.Add(y[i]);
                }
            }
            Cantidad = Listado.Count;
        }

        /// <summary>
        /// Removes from Listado only; ListadoCompleto still holds the item, so it returns on the next filter.
        /// </summary>
        public void BorrarSeleccion()
        {
            // Remove does nothing when the selection is not in Listado, for example the initial
            // empty selection; Cantidad then stays the same.
            if (Seleccion != null)
            {
                Listado.Remove(Seleccion);
                Cantidad = _listado.Count;
            }
        }

        /// <summary>
        /// Adds an empty item to Listado only, not to ListadoCompleto, so clearing the filter drops it.
        /// </summary>
        public void NuevoRegistro()
        {
            // The new item has default values for every property, and it is counted in Cantidad.
            CliResuVO x = new CliResuVO();
            Listado.Add(x);
            Cantidad = _listado.Count;
        }
    }
}
