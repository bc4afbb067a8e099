/*
 * Backs the auto-assignment page for duplicated references with bindable state: a list of AlbVO
 * entries, the current selection, and text fields for Albaran, Bultos and Total, each of which
 * raises a change notification when set. The constructor keeps the page's INavigation and starts
 * with an empty list, a blank AlbVO selection, empty strings and an empty Mensaje.
 */
using System.Collections.ObjectModel;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;

namespace Solsarex.FACT.App2.ViewModels
{
    public class AutoAsignacionMultiReferenciasPageVM : BaseVM
    {
        private ObservableCollection<AlbVO> _listado;
        private AlbVO _seleccion;
        private string _albaran;
        private string _bultos;
        private string _total;

        public INavigation Navigation { get; set; }

        public AutoAsignacionMultiReferenciasPageVM(INavigation navigation)
        {
            Navigation = navigation;
            Listado = new ObservableCollection<AlbVO>();
            Seleccion = new AlbVO();
            // These two are set through their fields, so no notification fires for them here;
            // _total is not set and stays null.
            _albaran = string.Empty;
            _bultos = string.Empty;
            Titulo = "Auto asignación (ref. duplicadas)";
            Mensaje = string.Empty;
        }

        public ObservableCollection<AlbVO> Listado { get => _listado; set { _listado = value; OnPropertyChanged("Listado"); } }
        public AlbVO Seleccion { get => _seleccion; set { _seleccion = value; OnPropertyChanged("Seleccion"); } }
        public string Albaran { get => _albaran; set { _albaran = value; OnPropertyChanged("Albaran"); } }
        public string Bultos { get => _bultos; set { _bultos = value; OnPropertyChanged("Bultos"); } }
        public string Total { get => _total; set { _total = value; OnPropertyChanged("Total"); } }
    }
}
