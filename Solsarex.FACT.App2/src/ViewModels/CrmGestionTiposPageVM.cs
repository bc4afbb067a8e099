/*
 * Fetches the active gestion types through BLL and presents them as a searchable list of
 * code-and-name rows. ListadoCompleto holds the server result and Listado the rows currently
 * shown. Filtrar rebuilds Listado from ListadoCompleto without another request. Every operation
 * that changes Listado reassigns Cantidad, and RefrescandoEsta brackets each fetch, being cleared
 * on success and on failure.
 */
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Solsarex.FACT.App2.ViewModels
{
    class CrmGestionTiposPageVM : BaseVM
    {
        BLL bl;
        /// <summary>
        /// The collections are created here so that every other member can use them before Datos
        /// has run.
        /// </summary>
        public CrmGestionTiposPageVM()
        {
            Titulo = "Tipos de Gestiones";
            _refrescandoEsta = false;
            _listado = new ObservableCollection<CodNomVO>();
            _listadoCompleto = new ObservableCollection<CodNomVO>();
            _Sleccion = new CodNomVO();
            _cantidad = 0;

            bl = new BLL();
            bl.Ini();
        }

        /// <summary>
        /// Being async void, callers cannot wait for it; the filter text is cleared first so it
        /// matches the full list shown afterwards.
        /// </summary>
        public async void Datos()
        {
            RefrescandoEsta = true;
            Filtro = string.Empty;
            // On failure the lists keep their previous contents; only Mensaje and RefrescandoEsta
            // change.
            var resp = await bl.CrmGestionTipoActivosListado();
            if (!resp.Ok)
            {
                Mensaje = resp.Message;
                RefrescandoEsta = false;
                return;
            }
            // ListadoCompleto holds the unfiltered result that Filtrar rebuilds from.
            ListadoCompleto = resp.Value;
            // Listado is emptied and refilled in place, keeping the instance the view is bound to.
            Listado.Clear();
            for (int i = 0; i < ListadoCompleto.Count; i++)
                Listado.Add(ListadoCompleto[i]);
            Cantidad = Listado.Count;
            RefrescandoEsta = false;
        }
        /// <summary>
        /// Example: "vis" keeps a row whose Nombre is "Visita"; an empty or whitespace-only
        /// argument shows every row again.
        /// </summary>
        public void Filtrar(string _Filtro)
        {
            Filtro = _Filtro;
            Listado.Clear();
            if (string.IsNullOrWhiteSpace(Filtro))
            {
                for (int i = 0; i < ListadoCompleto.Count; i++)
                    Listado.Add(ListadoCompleto[i]);
            }
            else
            {
                // Case-insensitive substring match on code or name; a null field counts as empty text.
                ObservableCollection<CodNomVO> tmp = new ObservableCollection<CodNomVO>(ListadoCompleto.Where(x => (x.Codigo ?? string.Empty).ToLower().Contains(Filtro.ToLower())
                    || (x.Nombre ?? string.Empty).ToLower().Contains(Filtro.ToLower())
                    ));

                for (int i = 0; i < tmp.Count; i++)
                    Listado.Add(tmp[i]);
            }
            Cantidad = Listado.Count;
        }

        ObservableCollection<CodNomVO> _listado;
        public ObservableCollection<CodNomVO> Listado
        {
            get
            {
                return _listado;
            }
            set
            {
                _listado = value;
                OnPropertyChanged("Listado");
                // Assigning a new collection also updates Cantidad to its count.
                Cantidad = _listado.Count;
            }
        }
        ObservableCollection<CodNomVO> _listadoCompleto;
        public ObservableCollection<CodNomVO> ListadoCompleto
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
        CodNomVO _Sleccion;
        public CodNomVO Seleccion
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
        int _cantidad;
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
        string _Filtro;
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
        bool _refrescandoEsta;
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
        /// <summary>
        /// Removes only from Listado; ListadoCompleto keeps the row, so filtering restores it.
        /// </summary>
        public void BorrarSeleccion()
        {
            if (Seleccion != null)
            {
                Listado.Remove(Seleccion);
                Cantidad = _listado.Count;
            }
        }
        /// <summary>
        /// The blank CodNomVO goes into Listado only. ListadoCompleto never receives it, so a later
        /// Filtrar or Datos call drops it; until then Cantidad counts it.
        /// </summary>
        public void NuevoRegistro()
        {
            var tmp = new CodNomVO();
            Listado.Add(tmp);
            Cantidad = _listado.Count;
        }

    }
}
