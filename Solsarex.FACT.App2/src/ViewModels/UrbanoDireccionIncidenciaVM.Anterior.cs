/*
 * Edits the incidence of one urban address (Dir). Go loads the incidence types for Dir through
 * UrbanoDireccionIncidenciaBLL into Listado and preselects one in Seleccion. Validar checks the
 * typed description and reports the outcome in Mensaje. IncidenciaActualizar sends Dir to the same
 * BLL and hands its result back to the caller.
 */
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Datos.Local;
using Solsarex.FACT.App2.Datos.Negocio;
using Solsarex.FACT.App2.Util;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;

namespace Solsarex.FACT.App2.ViewModels
{
    public class UrbanoDireccionIncidenciaVM : ObservableObjeto
    {
        #region Propiedades
        private UrbanoDireccionVO _Dir = new UrbanoDireccionVO();
        public UrbanoDireccionVO Dir { get { return _Dir; } set { _Dir = value; OnPropertyChanged(); } }

        private bool _AceptarActivo;
        public bool AceptarActivo { get { return _AceptarActivo; } set { _AceptarActivo = value; OnPropertyChanged(); } }

        private CodNomVO _Seleccion = new CodNomVO();
        public CodNomVO Seleccion
        {
            get { return _Seleccion; }
            set { _Seleccion = value; OnPropertyChanged(); }
        }
        #endregion Propiedades




        public async void Go()
        {
            var l = await new UrbanoDireccionIncidenciaBLL().IncidenciasListado(Dir);
            // On failure the server's message goes to Mensaje, and Listado and Seleccion keep
            // their previous values.
            if (!l.Ok)
            {
                Mensaje = l.Message;
                return;
            }
            Listado = l.Datos.Listado;
            var vo = Listado.FirstOrDefault(x => x.Codigo == Dir.IncidenciaCodigo);
            // Preselects the address's current type, else the first entry; an empty list keeps
            // the current selection.
            Seleccion = (vo != null) ? vo : (Listado.FirstOrDefault() ?? Seleccion);

        }

        public async Task<Solsarex.Comun2.VO.ResultVO> IncidenciaActualizar()
        {
            // Dir is sent as it stands; nothing here calls Validar first, so any check before
            // sending is up to the caller.
            var r = await new UrbanoDireccionIncidenciaBLL().IncidenciaActualizar(Dir);
            return r;
        }


        public bool Validar()
        {
            string sL = "Ingrese la Incidencia:";
            // A null description is passed as the empty string, and surrounding spaces are trimmed
            // before the check.
            string sV = (Dir.IncidenciaDescripcion == null) ? "" : Dir.IncidenciaDescripcion.Trim();

            bool r = vCampo.Ingreso(sV, sL);
            if (!r)
            {
                Mensaje = "Error:" + vCampo.Mensaje;
                return false;
            }
            Mensaje = string.Empty;
            return true;
        }

    }
}
