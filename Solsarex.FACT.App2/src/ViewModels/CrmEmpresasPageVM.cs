using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Solsarex.FACT.App2.ViewModels
{
    /// <summary>
    /// View model for the company list, showing either every company or only the user's own, with a
    /// text filter over the loaded rows.
    /// </summary>
    class CrmEmpresasPageVM : BaseVM
    {
        BLL bl;
        private bool MisEmpresas { get; set; }
        public CrmEmpresasPageVM()
        {
            Titulo = "CRM - Empresas";
            _refrescandoEsta = false;
            _listado = new ObservableCollection<CrmEmpVO>();
            _listadoCompleto = new ObservableCollection<CrmEmpVO>();
            _Sleccion = new CrmEmpVO();
            _cantidad = 0;

            bl = new BLL();
            bl.Ini();
        }

        /// <summary>
        /// Async void, so callers cannot await it; RefrescandoEsta is the only signal that loading
        /// has finished. The flag picks both the title and which listing is fetched.
        /// </summary>
        public async void Datos(bool _MisEmpresas)
        {
            MisEmpresas = _MisEmpresas;

            RefrescandoEsta = true;
            // Clearing the filter here keeps the text box consistent with Listado, which is
            // refilled below with every row of ListadoCompleto.
            Filtro = string.Empty;
            var resp = new CrmEmpesResultVO();
            if (MisEmpresas)
            {
                Titulo = "CRM - Mis Empresas";
                resp = await bl.MisCrmEmpresasListado();
            }
            else
            {
                Titulo = "CRM - Empresas";
                resp = await bl.CrmEmpresasListado();
            }
            // On failure ListadoCompleto and Listado keep their previous rows; only the message and the
            // refresh flag change.
            if (!resp.Ok)
            {
                Mensaje = resp.Message;
                RefrescandoEsta = false;
                return;
            }
            // ListadoCompleto holds the full server result and Listado the visible subset, so filtering can
            // always restore from ListadoCompleto without another request.
            ListadoCompleto = resp.Value;
            Listado.Clear();
            for (int i = 0; i < ListadoCompleto.Count; i++)
                Listado.Add(ListadoCompleto[i]);
            Cantidad = Listado.Count;
            RefrescandoEsta = false;
        }
        /// <summary>
        /// Rebuilds Listado from ListadoCompleto on every call; blank or whitespace text shows all rows.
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
                // Case-insensitive substring match over five text fields. A null in any of them
                // is treated as empty text. Example: "mad" matches a
                // Poblacion of "Madrid".
                ObservableCollection<CrmEmpVO> tmp = new ObservableCollection<CrmEmpVO>(ListadoCompleto.Where(x => (x.RazonSocial ?? string.Empty).ToLower().Contains(Filtro.ToLower())
                    || (x.NombreComercial ?? string.Empty).ToLower().Contains(Filtro.ToLower())
                    || (x.Direccion ?? string.Empty).ToLower().Contains(Filtro.ToLower())
                    || (x.Poblacion ?? string.Empty).ToLower().Contains(Filtro.ToLower())
                    || (x.CodigoPostal ?? string.Empty).ToLower().Contains(Filtro.ToLower())));

                for (int i = 0; i < tmp.Count; i++)
                    Listado.Add(tmp[i]);
            }
            Cantidad = Listado.Count;
        }

        ObservableCollection<CrmEmpVO> _listado;
        public ObservableCollection<CrmEmpVO> Listado
        {
            get
            {
                return _listado;
            }
            set
            {
                _listado = value;
                OnPropertyChanged("Listado");
                // Keeps Cantidad in step when the whole collection is replaced, not only when
                // items are added or removed.
                Cantidad = _listado.Count;
            }
        }
        ObservableCollection<CrmEmpVO> _listadoCompleto;
        public ObservableCollection<CrmEmpVO> ListadoCompleto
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
        CrmEmpVO _Sleccion;
        public CrmEmpVO Seleccion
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
        /// Removes the row only from the visible list; ListadoCompleto still holds it, so the next Filtrar call
        /// brings it back.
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
        /// The blank row is added to Listado only, not to ListadoCompleto, so a later Filtrar call drops it.
        /// </summary>
        public void NuevoRegistro()
        {
            var tmp = new CrmEmpVO();
            Listado.Add(tmp);
            Cantidad = _listado.Count;
        }

    }
}
