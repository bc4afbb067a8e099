/*
 * Backs a form that edits one CRM gestion record, held in V, for a given company. Datos either
 * loads an existing record by id through BLL or prepares a blank one tied to the company. It also
 * sets the date windows and the Activo and AceptarActivo flags that the view binds to. Grabar
 * checks the two required codes, then sends V to BLL and reports problems through Mensaje. Two
 * TimeSpan properties translate between time pickers and the time of day in V's DateTime fields,
 * so replacing V must also notify them.
 */
using Solsarex.FACT.App2.Negocio;
using Solsarex.FACT.WebApi2.VO;
using System;
using System.Threading.Tasks;

namespace Solsarex.FACT.App2.ViewModels
{
    class CrmGestionPageVM : BaseVM
    {
        BLL bl;

        /// <summary>
        /// Kept from the last Datos call and used only to tie a new record to its company.
        /// </summary>
        long EmpresaId;
        CrmGestionVO _v;
        /// <summary>
        /// Backing values for the Fecha* properties. The gestion date window runs seven days either
        /// side of construction time; the next-date window runs from construction time to seven
        /// years ahead.
        /// </summary>
        DateTime _FechaMinima, _FechaMaxima, _FechaProxMinima, _FechaProxMaxima;
        bool _Activo;
        public CrmGestionPageVM()
        {
            _v = new CrmGestionVO();
            Titulo = "CRM - Gestión";

            _FechaMinima = DateTime.Now.AddDays(-7);
            _FechaMaxima = DateTime.Now.AddDays(7);
            _FechaProxMinima = DateTime.Now;
            _FechaProxMaxima = DateTime.Now.AddYears(7);

            V.GestionFecha = DateTime.Now;
            V.GestionHora = DateTime.Now;
            V.GestionProximaFecha = DateTime.Now;
            V.GestionProximaHora = DateTime.Now;
            bl = new BLL();
            bl.Ini();
        }


        /// <summary>
        /// Being async void, this cannot be awaited by callers; V, Activo and AceptarActivo change
        /// only after the BLL call completes. An id of zero or less means a new record.
        /// </summary>
        public async void Datos(long _EmpresaId, long _Id)
        {
            EmpresaId = _EmpresaId;
            var resp = new CrmGestionResultVO();
            resp.Ok = true;
            if (_Id > 0)
            {

                resp = await bl.CrmGestionBuscar(_Id);
                if (!resp.Ok)
                {
                    Mensaje = resp.Message;
                    // AceptarActivo is not touched on this path, so a failed load does not enable
                    // it.
                    return;
                }
                // Setting V through the property also refreshes GestionHoraEnTime and
                // GestionProximaHoraEnTime.
                V = resp.Value;
                if ((V.Creado - DateTime.Now).TotalHours > 24)
                    Activo = false;
            }
            else
            {
                // New record: V is still the instance built in the constructor. It is tied to the
                // company here, and the windows and all four date and hour fields are reset to the
                // current time.
                Activo = true;
                V.CrmEmpresaId = EmpresaId;

                FechaMinima = DateTime.Now.AddDays(-7);
                FechaMaxima = DateTime.Now.AddDays(7);
                FechaProxMinima = DateTime.Now;
                FechaProxMaxima = DateTime.Now.AddYears(7);

                V.GestionFecha = DateTime.Now;
                V.GestionHora = DateTime.Now;
                V.GestionProximaFecha = DateTime.Now;
                V.GestionProximaHora = DateTime.Now;
            }
            // Reached on both successful paths, whether loading or creating.
            AceptarActivo = true;
        }

        /// <summary>
        /// Both checks always run, so Mensaje ends up holding the last failing message; with both
        /// codes blank it reads "Resultado de Gestión Obligatoria".
        /// </summary>
        private bool Validar()
        {
            bool flag = true;

            if (string.IsNullOrWhiteSpace(V.GestionCodigo))
            {
                Mensaje = "Gestión Obligatoria";
                flag = false;
            }
            if (string.IsNullOrWhiteSpace(V.GestionResultadoCodigo))
            {
                Mensaje = "Resultado de Gestión Obligatoria";
                flag = false;
            }
            return flag;
        }
        internal async Task<CrmGestionResultVO> Grabar()
        {
            var resp = new CrmGestionResultVO();
            resp.Ok = true;

            // On a validation failure the returned result has Ok false but no Message of its own;
            // the text is in Mensaje and BLL is not called.
            if (!Validar())
            {
                resp.Ok = false;
                return resp;
            }
            resp = await bl.CrmGestionGrabar(V);
            if (!resp.Ok)
            {
                Mensaje = resp.Message;
                return resp;
            }
            return resp;
        }

        public CrmGestionVO V
        {
            get
            {
                return _v;
            }
            set
            {
                _v = value;
                OnPropertyChanged("V");
                // Both TimeSpan properties read from V, so a new V must notify them too.
                OnPropertyChanged("GestionHoraEnTime");
                OnPropertyChanged("GestionProximaHoraEnTime");
            }
        }
        public DateTime FechaMinima
        {
            get
            {
                return _FechaMinima;
            }
            set
            {
                _FechaMinima = value;
                OnPropertyChanged("FechaMinima");
            }
        }
        public DateTime FechaMaxima
        {
            get
            {
                return _FechaMaxima;
            }
            set
            {
                _FechaMaxima = value;
                OnPropertyChanged("FechaMaxima");
            }
        }
        public DateTime FechaProxMinima
        {
            get
            {
                return _FechaProxMinima;
            }
            set
            {
                _FechaProxMinima = value;
                OnPropertyChanged("FechaProxMinima");
            }
        }
        public DateTime FechaProxMaxima
        {
            get
            {
                return _FechaProxMaxima;
            }
            set
            {
                _FechaProxMaxima = value;
                OnPropertyChanged("FechaProxMaxima");
            }
        }
        /// <summary>
        /// The time pickers work on a TimeSpan; these carry it into the hour of V's DateTime fields.
        /// </summary>
        public TimeSpan GestionHoraEnTime
        {
            get { return V.GestionHora.TimeOfDay; }
            // Keeps the date part and replaces only the time: a GestionHora of some day at 09:15
            // set to 16:30 becomes that same day at 16:30. Only GestionHoraEnTime is notified, not
            // V.
            set { V.GestionHora = V.GestionHora.Date + value; OnPropertyChanged("GestionHoraEnTime"); }
        }
        public TimeSpan GestionProximaHoraEnTime
        {
            get { return V.GestionProximaHora.TimeOfDay; }
            set { V.GestionProximaHora = V.GestionProximaHora.Date + value; OnPropertyChanged("GestionProximaHoraEnTime"); }
        }
        bool _AceptarActivo;
        /// <summary>
        /// Datos sets this true on both its successful paths; no member of this class sets it back
        /// to false.
        /// </summary>
        public bool AceptarActivo
        {
            get { return _AceptarActivo; }
            set { _AceptarActivo = value; OnPropertyChanged("AceptarActivo"); }
        }
        public bool Activo
        {
            get
            {
                return _Activo;
            }
            set
            {
                _Activo = value;
                OnPropertyChanged("Activo");
            }
        }

    }
}
