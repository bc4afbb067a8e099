/*
 * Shows the gestiones recorded for one CRM company in a filterable list. Datos takes the company
 * id, asks BLL for that company's gestiones, keeps the full result in ListadoCompleto and copies
 * it into Listado. Filtrar narrows Listado by matching text fields and both dates, rebuilding from
 * ListadoCompleto each time. BorrarSeleccion and NuevoRegistro change only Listado, and Cantidad
 * is reassigned after every change.
 */
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Solsarex.FACT.App2.ViewModels
{
    class CrmGestionesPageVM : BaseVM
    {
        BLL bl;
        /// <summary>
        /// Stored from the last Datos call; the request itself uses the parameter directly.
        /// </summary>
        long CrmEmpresaId;
        /// <summary>
        /// Seleccion starts as a blank CrmGestionVO, and both lists start empty rather than null.
        /// </summary>
        public CrmGestionesPageVM()
        {
            Titulo = "CRM - Gestiones";
            _refrescandoEsta = false;
            _listado = new ObservableCollection<CrmGestionVO>();
            _listadoCompleto = new ObservableCollection<CrmGestionVO>();
            _Sleccion = new CrmGestionVO();
            _cantidad = 0;

            bl = new BLL();
            bl.Ini();
        }

        /// <summary>
        /// Being async void, this cannot be awaited, so the lists and Cantidad change only once the
        /// request finishes. RefrescandoEsta is cleared on both outcomes.
        /// </summary>
        public async void Datos(long _CrmEmpresaId)
        {
            CrmEmpresaId = _CrmEmpresaId;

            RefrescandoEsta = true;
            Filtro = string.Empty;
            var resp = await bl.CrmGestionesListado(_CrmEmpresaId);
            if (!resp.Ok)
            {
                Mensaje = resp.Message;
                RefrescandoEsta = false;
                return;
            }
            // ListadoCompleto keeps the full result so that Filtrar can restore it without calling the server
            // again.
            ListadoCompleto = resp.Value;
            // Refilling in place keeps the same Listado instance bound to the view.
            Listado.Clear();
            for (int i = 0; i < ListadoCompleto.Count; i++)
                Listado.Add(ListadoCompleto[i]);
            Cantidad = Listado.Count;
            RefrescandoEsta = false;
        }
        public void Filtrar(string _Filtro)
        {
            Filtro = _Filtro;
            Listado.Clear();
            // Blank or whitespace-only text restores every row of ListadoCompleto.
            if (string.IsNullOrWhiteSpace(Filtro))
            {
                for (int i = 0; i < ListadoCompleto.Count; i++)
                    Listado.Add(ListadoCompleto[i]);
            }
            else
            {
                // Dates are matched through ToString, so a hit depends on the device culture's
                // date format. For example, "05/" may match in one culture and not in another. A
                // null text field counts as empty text.
                ObservableCollection<CrmGestionVO> tmp = new ObservableCollection<CrmGestionVO>(ListadoCompleto.Where(x => (x.Observaciones ?? string.Empty).ToLower().Contains(Filtro.ToLower())
                    || (x.Informacion ?? string.Empty).ToLower().Contains(Filtro.ToLower())
                    || (x.Lugar ?? string.Empty).ToLower().Contains(Filtro.ToLower())
                    || x.GestionFecha.ToString().ToLower().Contains(Filtro.ToLower())
                    || x.GestionProximaFecha.ToString().ToLower().Contains(Filtro.ToLower())
                    ));

                for (int i = 0; i < tmp.Count; i++)
                    Listado.Add(tmp[i]);
            }
            // Cantidad is not derived from the collection automatically, so it is reset after each
            // rebuild.
            Cantidad = Listado.Count;
        }

        ObservableCollection<CrmGestionVO> _listado;
        public ObservableCollection<CrmGestionVO> Listado
        {
            get
            {
                return _listado;
            }
            set
            {
                _listado = value;
                OnPropertyChanged("Listado");
                // Assigning a new collection brings Cantidad up to date with its count.
                Cantidad = _listado.Count;
            }
        }
        ObservableCollection<CrmGestionVO> _listadoCompleto;
        public ObservableCollection<CrmGestionVO> ListadoCompleto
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
        CrmGestionVO _Sleccion;
        public CrmGestionVO Seleccion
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
        /// Affects Listado only; ListadoCompleto keeps the row, so re-filtering shows it again.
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
        /// The empty CrmGestionVO is added to Listado only, not to ListadoCompleto, so a later
        /// Filtrar or Datos call removes it from view.
        /// </summary>
        public void NuevoRegistro()
        {
            var tmp = new CrmGestionVO();
            Listado.Add(tmp);
            Cantidad = _listado.Count;
        }

    }
}
