/*
 * Holds agency summary figures for binding: each of the five async loaders asks the BLL object for
 * one set of route-transmission info and, when the result is Ok, stores its value in a property
 * that raises a change notification. When the result is not Ok, the loader copies the result's
 * Message into Mensaje and leaves the earlier value in place. Every loader returns the result
 * either way, so the caller can check Ok itself. The BLL instance is created and Ini is called in
 * the constructor, so both happen before any loader can run.
 */
using System.Threading.Tasks;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;
using Xamarin.Forms;

namespace Solsarex.FACT.App2.ViewModels
{
    class AgenciaInfoVM : BaseVM
    {
        /// <summary>
        /// Shared by every loader; it is created and initialised once, in the constructor.
        /// </summary>
        private BLL bl;
        private AgenciaVO _agencia;
        private RutaTransInfoVO _envios;
        private RutaTransInfoVO _recogidas;
        private RutaTransInfoVO _urbanos;
        /// <summary>
        /// Only a count is kept here, not a whole info object like the other fields.
        /// </summary>
        private int _urbanosSinAsignar;
        private RutaTransInfoVO _distribucion;

        //Constructor
        public AgenciaInfoVM()
        {
            Titulo = "Agencia";
            bl = new BLL();
            bl.Ini();
        }

        /// <summary>
        /// Each setter stores the value and then calls OnPropertyChanged with the property's own
        /// name as a string, so a renamed property needs its string changed too.
        /// </summary>
        public AgenciaVO Agencia { get => _agencia; set { _agencia = value; OnPropertyChanged("Agencia"); } }
        public RutaTransInfoVO Envios { get => _envios; set { _envios = value; OnPropertyChanged("Envios"); } }
        public RutaTransInfoVO Recogidas { get => _recogidas; set { _recogidas = value; OnPropertyChanged("Recogidas"); } }
        public RutaTransInfoVO Urbanos { get => _urbanos; set { _urbanos = value; OnPropertyChanged("Urbanos"); } }
        public int UrbanosSinAsignar { get => _urbanosSinAsignar; set { _urbanosSinAsignar = value; OnPropertyChanged("UrbanosSinAsignar"); } }
        public RutaTransInfoVO Distribucion { get => _distribucion; set { _distribucion = value; OnPropertyChanged("Distribucion"); } }



        public async Task<RutaTransInfoResultVO> RutasTransmisionInfoEnvios()
        {
            RutaTransInfoResultVO resultado = new RutaTransInfoResultVO() { Ok = true };
            resultado = await bl.RutasTransmisionInfoEnvios();
            // Returning early means Envios is not touched on failure; only Mensaje changes.
            if (!resultado.Ok)
            {
                Mensaje = resultado.Message;
                return resultado;
            }
            Envios = resultado.Value;
            return resultado;
        }

        public async Task<RutaTransInfoResultVO> RutasTransmisionInfoRecogidas()
        {
            RutaTransInfoResultVO resultado = new RutaTransInfoResultVO() { Ok = true };
            resultado = await bl.RutasTransmisionInfoRecogidas();
            if (!resultado.Ok)
            {
                Mensaje = resultado.Message;
                return resultado;
            }
            Recogidas = resultado.Value;
            return resultado;
        }

        public async Task<RutaTransInfoResultVO> InfoUrbanos()
        {
            RutaTransInfoResultVO resultado = new RutaTransInfoResultVO() { Ok = true };
            resultado = await bl.InfoUrbanos();
            if (!resultado.Ok)
            {
                Mensaje = resultado.Message;
                return resultado;
            }
            Urbanos = resultado.Value;
            return resultado;
        }

        public async Task<RutaTransInfoResultVO> ServiciosUrbanosSinAsignar()
        {
            RutaTransInfoResultVO resultado = new RutaTransInfoResultVO() { Ok = true };
            resultado = await bl.ServiciosUrbanosSinAsignar();
            if (!resultado.Ok)
            {
                Mensaje = resultado.Message;
                return resultado;
            }
            // Unlike the other loaders, only one number is kept: if the returned value has
            // TransmitidosNo = 3, UrbanosSinAsignar becomes 3 and the rest of the value is
            // dropped.
            UrbanosSinAsignar = resultado.Value.TransmitidosNo;
            return resultado;
        }
        public async Task<RutaTransInfoResultVO> DistribucionInfo()
        {
            RutaTransInfoResultVO resultado = new RutaTransInfoResultVO() { Ok = true };
            resultado = await bl.DistribucionInfo();
            if (!resultado.Ok)
            {
                Mensaje = resultado.Message;
                return resultado;
            }
            Distribucion = resultado.Value;
            return resultado;
        }


    }
}
