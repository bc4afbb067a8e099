/*
 * Loads one CRM company by its numeric id through BLL.CrmEmpresaBuscar. It exposes the company as
 * V and puts its code and business name in the title, or shows the server message if the lookup
 * fails.
 */
using System;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.ViewModels
{
    class CrmEmpresaPageVM : BaseVM
    {
        #region Propiedades

        private CrmEmpresaVO _v;
        public CrmEmpresaVO V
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

        public CrmEmpresaPageVM()
        {
            _v = new CrmEmpresaVO();
            Titulo = "CRM - Empresa";
            bl = new BLL();
            bl.Ini();
        }

        /// <summary>
        /// This method is async void, so callers cannot await it; V and Titulo change only later,
        /// when the lookup returns.
        /// </summary>
        public async void Datos(Int64 _Id)
        {
            var r = new CrmEmpresaResultVO();
            r.Ok = true;

            r = await bl.CrmEmpresaBuscar(_Id);

            // On failure V and Titulo keep their previous values.
            if (r.Ok == false)
            {
                Mensaje = r.Message;
                return;
            }

            V = r.Value;

            // For example, Codigo 7 and RazonSocial "Sur" give "CRM - Empresa: 7 - Sur".
            Titulo = "CRM - Empresa: " + V.Codigo + " - " + V.RazonSocial;
        }
    }
}
