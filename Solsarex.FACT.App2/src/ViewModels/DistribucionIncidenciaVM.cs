/*
 * Backs the incident screen for one distribution. The constructor builds the list of selectable
 * states once from the state enum, using a fixed set of codes, and sorts it by name. Go then
 * preselects the list entry that matches the distribution's current state. Dis must be assigned
 * before Go runs, because Go reads its Estado.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Herramientas;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;
using ZXing.QrCode;

namespace Solsarex.FACT.App2.ViewModels
{
    class DistribucionIncidenciaVM : BaseVM
    {
        
        public DistribucionIncidenciaVM()
        {
            // An empty distribution is created so that Dis is not null before a caller assigns
            // one.
            _dis = new DistribucionVO();

            // The code array is passed to the enum-to-list helper and the result is ordered by
            // Nombre, so the list follows name order, not code order.
            _EstadoListado = new System.Collections.ObjectModel.ObservableCollection<ItemVO>(
            System.Linq.Enumerable.OrderBy(Tools.Enum2ListEnumVO<EstadoPropioEn>(
                new[] { 200, 201,202,203,204,205,206,207,208,209,210,211,212,213,214,216,215 }), new Func<ItemVO, string>((m => m.Nombre))));

            _AceptarActivo = false;

        }

        public void Go()
        {
            System.Console.WriteLine( Dis.Estado);
            int[] estadosIncidencia = { 200, 201, 202, 203, 204, 205, 206, 207, 208, 209, 210, 211, 212, 213, 214, 216, 215 };
            // Go leaves EstadoSeleccion unchanged when the state is not one of these codes or no
            // list entry has that Id. This array repeats the constructor's codes, so both must
            // change together.
            if (estadosIncidencia.Contains((int)Dis.Estado))
            {
                for (int i = 0; i < EstadoListado.Count; i++)
                {
                    if (EstadoListado[i].Id == (int)Dis.Estado)
                    {
                        EstadoSeleccion = EstadoListado[i];
                        return;
                    }
                }
            }
        }

        #region Variables ocultas

        private DistribucionVO _dis;

        public DistribucionVO Dis
        {
            get { return _dis; }
            set
            {
                _dis = value;
                OnPropertyChanged("Dis");
                // The title is rebuilt after the notification, so Numero "123" gives "123
                // Incidencia"; assigning null throws here.
                Titulo = Dis.Numero + " Incidencia";
            }
        }

        private ItemVO _EstadoSeleccion;

        public ItemVO EstadoSeleccion
        {
            get { return _EstadoSeleccion; }
            set
            {
                _EstadoSeleccion = value;
                OnPropertyChanged("EstadoSeleccion");
            }
        }

        private ObservableCollection<ItemVO> _EstadoListado;

        public ObservableCollection<ItemVO> EstadoListado
        {
            get { return _EstadoListado; }
            set
            {
                _EstadoListado = value;
                OnPropertyChanged("EstadoListado");
            }
        }


        #endregion

        bool _AceptarActivo;

        public bool AceptarActivo
        {
            get { return _AceptarActivo; }
            set
            {
                _AceptarActivo = value;
                OnPropertyChanged("AceptarActivo");
            }
        }

    }
}
