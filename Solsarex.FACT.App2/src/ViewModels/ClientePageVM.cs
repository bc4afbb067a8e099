/*
 * Loads a single customer by its numeric id through ClientesBLL. It exposes the customer as V and
 * sets the page title from the customer's code and business name.
 */
using System;
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.ViewModels
{
    class ClientePageVM : BaseVM
    {
        #region Propiedades

        private ClienteVO _v;
        public ClienteVO V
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

        private ClientesBLL bl;

        #endregion

        public ClientePageVM()
        {
            _v = new ClienteVO();
            Titulo = "Cliente";
            bl = new ClientesBLL();
            bl.Ini();
        }

        /// <summary>
        /// This method is async void, so callers cannot await it; V and Titulo change only later,
        /// when the lookup returns.
        /// </summary>
        public async void Datos(Int64 _Id)
        {
            var r = new ClienteResultVO();
            r.Ok = true;

            r = await bl.ClienteBuscar(_Id);

            // On failure only Mensaje changes; V and Titulo keep their previous values.
            if (r.Ok == false)
            {
                Mensaje = r.Message;
                return;
            }

            V = r.Value;

            // For example, Codigo 15 and Razonsocial "Norte" give "Cliente: 15 - Norte".
            Titulo = "Cliente: " + V.Codigo + " - " + V.Razonsocial;
        }



    }
}
