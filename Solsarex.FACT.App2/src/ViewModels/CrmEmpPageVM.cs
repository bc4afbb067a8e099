/*
 * Prepares a new CRM company record and saves it through BLL.CrmEmpGrabar. Datos resets V to an
 * active record owned by the current person, and Grabar sends V, copying any failure message to
 * Mensaje. The result is returned in both cases.
 */
using System;
using System.Threading.Tasks;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.ViewModels
{
    class CrmEmpPageVM : BaseVM
    {
        #region Propiedades

        private CrmEmpVO _v;
        public CrmEmpVO V
        {
            get
            {
                return _v;
            }
            set
            {
                _v = value;
                OnPropertyChanged("V");
            }
        }

        #endregion

        #region BL

        private BLL bl;

        #endregion

        public CrmEmpPageVM()
        {
            _v = new CrmEmpVO();
            Titulo = "CRM - Nueva Empresa";
            bl = new BLL();
            bl.Ini();
        }

        public void Datos()
        {
            V = new CrmEmpVO();

            V.Activo = true;
            // App.Core.Persona must already be set when Datos runs, because its code becomes the
            // record's owner.
            V.PersonaCodigo = App.Core.Persona.Codigo;
        }

        internal async Task<CrmEmpResultVO> Grabar()
        {
            var r = new CrmEmpResultVO();
            r.Ok = true;
            // The result from the business layer replaces the locally built one, so its Ok value
            // decides the outcome.
            r = await bl.CrmEmpGrabar(V);
            if (r.Ok == false)
            {
                Mensaje = r.Message;
                return r;
            }

            return r;
        }
    }
}
