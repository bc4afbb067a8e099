/*
 * Lets the user assign an incident type to an urban service address. Dir must be set first: its
 * setter builds the title, and Go uses its IncidenciaCodigo to preselect a type after loading the
 * active types. IncidenciaActualizar passes Dir to DeviceDAL.Gps and then sends it through
 * UrbanosBLL. Validar reports whether a type with a code is selected.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Solsarex.FACT.App2.Datos.Remoto;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.App2.ViewModels
{
   class UrbanoDireccionIncidenciaVM : BaseVM
    {
        UrbanosBLL bl;
        public UrbanoDireccionIncidenciaVM()
        {
            _dir = new UrbanoDireccionVO();
            
            _Listado = new ObservableCollection<CodNomVO>();
            _AceptarActivo = false;
            
            bl = new UrbanosBLL();
            bl.Ini();
        }
        /// <summary>
        /// Replaces Listado with the loaded types; on failure only Mensaje is set. The first type
        /// whose Codigo equals Dir.IncidenciaCodigo becomes Seleccion, and a blank code leaves
        /// Seleccion unchanged.
        /// </summary>
        internal async void Go()
        {
            CodNomsResultVO rr =await bl.UrbanoIncidenciaTiposActivosListado(false);
            if (!rr.Ok)
            {
                Mensaje = rr.Message;
                return;
            }
            else
            {
                Listado = rr.Value;
                if (!string.IsNullOrWhiteSpace(Dir.IncidenciaCodigo))
                {
                    for (int i = 0; i < Listado.Count; i++)
                    {
                        if (Listado[i].Codigo == Dir.IncidenciaCodigo)
                        {
                            Seleccion = Listado[i];
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the business layer's response, and on failure also copies its message into
        /// Mensaje.
        /// </summary>
        internal async Task<ResultVO> IncidenciaActualizar()
        {
            ResultVO rr = new ResultVO();
            rr.Ok = true;
            DeviceDAL.Gps(Dir);
            rr =await bl.UrbanoIncidenciaActualizar(Dir);
            if (!rr.Ok)
            {
                Mensaje = rr.Message;
                return rr;
            }
            return rr;
        }
        #region Propiedades
        UrbanoDireccionVO _dir;
        public  UrbanoDireccionVO Dir
        {
            get { return _dir; }
            // Follows the same title rule as UrbanoDireccionFotoVM.Dir, with " / Incidencia"
            // appended. A null value throws when DirTipo is read.
            set
            {
                
                _dir = value;
                string tipo = "R";
                if (_dir.DirTipo == LLamadaTipoEn.Entrega) tipo = "E";
                    Titulo = string.Format(" Servicio: {0} / {1} / {2} / Incidencia", _dir.LLamadaNumero, tipo, _dir.Orden);
                OnPropertyChanged("Dir");
            }
        }

        CodNomVO _Seleccion;
        public CodNomVO Seleccion
        {
            get { return _Seleccion; }
            set { _Seleccion = value; OnPropertyChanged("Seleccion"); }
        }
        ObservableCollection<CodNomVO> _Listado;
        public ObservableCollection<CodNomVO> Listado
        {
            get { return _Listado; }
            set { _Listado = value; OnPropertyChanged("Listado");}
        }

        bool _AceptarActivo;
        public bool AceptarActivo
        {
            get { return _AceptarActivo; }
            set { _AceptarActivo = value; OnPropertyChanged("AceptarActivo");}
        }
        #endregion

        /// <summary>
        /// False when nothing is selected or when the selected Codigo is null, empty or whitespace.
        /// </summary>
        public bool Validar()
        {
            bool esta = true;
            if (Seleccion == null || string.IsNullOrWhiteSpace(Seleccion.Codigo)) esta = false;

            return esta;
        }
    }
}
