/*
 * Backs the configuration screen. It copies the server URL and two settings from Settings at
 * construction, and keeps the URLs saved in the local database as a filterable suggestion list.
 * Ping and Iniciar check the URL through BLL.Ping and then BLL.AgenciaInfo, storing the agency in
 * App.Core.Agencia when both succeed. Grabar writes DireccionLeer and WebServiceMaestro back to
 * Settings, and BaseDatosGrabar saves Settings.Url to the database. InicializarUnaVez creates the
 * lists, so it must run before Filtrar, which would otherwise find Listado null.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Models;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.App2.Views;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Solsarex.FACT.App2.ViewModels
{
    class ConfiguracionVM : BaseVM
    {
        #region Propiedades

        private bool _esListaVisible;
        public bool EsListaVisible
        {
            get
            {
                return _esListaVisible;
            }
            set
            {
                _esListaVisible = value;
                OnPropertyChanged("EsListaVisible");
            }
        }

        private ObservableCollection<string> _listado;
        public ObservableCollection<string> Listado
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

        private ObservableCollection<string> _listadoCompleto;
        public ObservableCollection<string> ListadoCompleto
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

        private string _seleccion;
        public string Seleccion
        {
            get
            {
                return _seleccion;
            }
            set
            {
                _seleccion = value;
                OnPropertyChanged("Seleccion");
            }
        }


        #endregion

        private BLL bl;

        #region Variables

        private string _url;
        private bool _direccionLeer;
        private string _webServiceMaestro;

        #endregion

        /// <summary>
        /// Guarded by EsPrimeraVez, so the lists are created and loaded only on the first call for
        /// each instance; later calls return at once.
        /// </summary>
        public void InicializarUnaVez()
        {
            //si ya paso por este constructor, no se vuelve a ejecutar.
            if (EsPrimeraVez == false)
            {
                return;
            }

            EsPrimeraVez = false;
            Seleccion = string.Empty;
            EsListaVisible = false;
            Listado = new ObservableCollection<string>();
            ListadoCompleto = new ObservableCollection<string>();
            Datos();
        }

        private void Datos()
        {
            try
            {
                // Each stored entry's Url is added to both lists, in the order the database
                // returns them.
                var r1 = App.Db.Urls.ListadoTodos();

                if (r1 != null)
                {
                    var r2 = r1.Result;

                    for (int i = 0; i < r2.Count; i++)
                    {
                        Listado.Add(r2[i].Url);
                        ListadoCompleto.Add(r2[i].Url);
                    }
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Matches saved URLs by substring, ignoring case, and restores every URL when the filter
        /// is blank. It only ever sets EsListaVisible to false, when nothing matches; it never sets
        /// it to true.
        /// </summary>
        public void Filtrar(String _Filtro)
        {

            Listado.Clear();

            if (string.IsNullOrWhiteSpace(_Filtro))
            {
                for (int i = 0; i < ListadoCompleto.Count; i++)
                {
                    Listado.Add(ListadoCompleto[i]);
                }
            }
            else
            {
                var y = new ObservableCollection<string>(ListadoCompleto.Where(x => x.ToLower().Contains(_Filtro.ToLower())));

                for (int i = 0; i < y.Count; i++)
                {
                    Listado.Add(y[i]);
                }
            }

            if (Listado.Count < 1)
            {
                EsListaVisible = false;
            }
        }

        /// <summary>
        /// Saves Settings.Url, not the Url property, so an edited Url that has not been written to
        /// Settings is not the value stored.
        /// </summary>
        public async void BaseDatosGrabar()
        {
            var r = new UrlVO();
            r.Url = Settings.Url;

            await App.Db.Urls.Grabar(r);
        }

        private bool EsPrimeraVez { get; set; } = true;

        /// <summary>
        /// Settings are copied into the properties once; edits to them do not reach Settings until
        /// Grabar, and Grabar writes only DireccionLeer and WebServiceMaestro.
        /// </summary>
        public ConfiguracionVM()
        {
            Titulo = "Configuración";
            Url = Settings.Url;
            DireccionLeer = Settings.DireccionLeer;
            WebServiceMaestro = Settings.WebServiceMaestro;
            bl = new BLL();
            bl.Ini();
        }

        public string Url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
                OnPropertyChanged("Url");
            }
        }

        public bool DireccionLeer
        {
            get
            {
                return _direccionLeer;
            }
            set
            {
                _direccionLeer = value;
                OnPropertyChanged("DireccionLeer");
            }
        }


        public string WebServiceMaestro
        {
            get
            {
                return _webServiceMaestro;
            }
            set
            {
                _webServiceMaestro = value;
                OnPropertyChanged("WebServiceMaestro");
            }
        }

        public void SettingsLeer()
        {

        }

        /// <summary>
        /// The blank check reads Settings.Url, while the ping uses the value of the Url property.
        /// When the ping fails, its own result is returned unchanged.
        /// </summary>
        public async Task<ResultVO> Iniciar()
        {
            var r1 = new ResultVO();
            r1.Ok = true;

            if (string.IsNullOrWhiteSpace(Settings.Url))
            {
                r1.Ok = false;
                r1.Message = "URL en blanco";
                return r1;
            }


            var r3 = await bl.Ping(_url);

            if (r3.Ok == false)
                return r3;

            var r4 = await bl.AgenciaInfo();

            if (r4.Ok == false)
            {
                r1.Ok = false;
                r1.Message = "URL en blanco";
                return r1;
            }

            // The agency is stored only when both the ping and the agency lookup succeed.
            App.Core.Agencia = r4.Value;

            return r1;
        }

        public async void Grabar()
        {
            // Ocupado is set and cleared with no await between, so the two settings are written
            // synchronously.
            Ocupado = true;
            Settings.DireccionLeer = DireccionLeer;
            Settings.WebServiceMaestro = WebServiceMaestro;
            Ocupado = false;
        }

        /// <summary>
        /// Clears Mensaje and marks the view model busy. A failed agency lookup returns Ok false
        /// with its message, and a failed ping is reported through Mensaje and a vibration; Ocupado
        /// is cleared on every path.
        /// </summary>
        public async Task<ResultVO> Ping()
        {
            Mensaje = string.Empty;
            Ocupado = true;

            var r1 = new ResultVO();
            r1.Ok = true;

            var r2 = await bl.Ping(_url);

            if (r2.Ok == true)
            {
                var r3 = await bl.AgenciaInfo();

                if (r3.Ok == false)
                {
                    r1.Ok = false;
                    r1.Message = r3.Message;
                    Mensaje = r1.Message;
                    Ocupado = false;
                    return r1;
                }
                App.Core.Agencia = r3.Value;

                Mensaje = "¡Funcionó correctamente! Presione sobre GRABAR";
                Ocupado = false;
                return r1;
            }
            else
            {
                Mensaje = "Enlace no disponible. Revise la URL ingresada y verifique su conexión a internet";
                Vibracion();
                Ocupado = false;
                return r1;
            }
        }

        /// <summary>
        /// Vibrates twice, first for the default length and then for one second. A device without
        /// vibration throws FeatureNotSupportedException, which is ignored, as are other errors.
        /// </summary>
        private void Vibracion() 
        {
            try
            {
                // Use default vibration length
                Vibration.Vibrate();

                // Or use specified time
                Vibration.Vibrate(TimeSpan.FromSeconds(1.0));
            }
            catch (FeatureNotSupportedException)
            {
                // Feature not supported on device
            }
            catch (Exception)
            {
                // Other error has occurred.
            }
        }
    }
}
