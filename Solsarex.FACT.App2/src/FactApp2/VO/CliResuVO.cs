/*
 * Turns a client record into a summary for list display. The CliVO constructor flattens the record
 * into names, a one-line Informacion text and preformatted fields. Some properties raise change
 * notifications through NotificationObject, and Color derives a row color from Activo.
 */
using Solsarex.FACT.WebApi2.VO;

using Solsarex.Comun2.VO;


namespace FactApp2.VO
{
    public class CliResuVO : NotificationObject
    {
        private long _id;
        private string _razonSocial;
        private string _nombreComercial;
        private string _informacion;

        /// <summary>
        /// Empty strings keep bound text non-null for a blank entry.
        /// </summary>
        public CliResuVO()
        {
            Id = 0;
            RazonSocial = string.Empty;
            NombreComercial = string.Empty;
            Informacion = string.Empty;
        }

        /// <summary>
        /// _v is dereferenced at once, so it must not be null.
        /// </summary>
        public CliResuVO(CliVO _v)
        {
            this.Id = _v.Id;
            this.RazonSocial = _v.Razonsocial;
            this.NombreComercial = _v.Nombrecomercial;
            // Informacion is built from comma-separated label:value pieces, with Activo always
            // last and no trailing separator; for example, code C1 with no fiscal id, status 0,
            // dates not after 2000 and an active record gives "Código:C1, Activo:SI".
            this.Informacion = "Código:" + _v.Codigo + ", ";
            if (!string.IsNullOrEmpty(_v.Identificacionfiscal))
            {
                this.Informacion += "Id Fiscal:" + _v.Identificacionfiscal + ", ";
            }
            // Status appears only for positive codes, and the code and name are joined with no
            // space, so 3 and "Baja" give "Estatus:3Baja, ".
            if(_v.EstatusCodigo>0)Informacion += string.Format("Estatus:{0}{1}, ", _v.EstatusCodigo, _v.EstatusNombre);
            // A year of 2000 or earlier counts as no date, which covers DateTime.MinValue; dates
            // print as dd/MM/yy.
            if (_v.Alta.Year > 2000)Informacion += "Alta:" + _v.Alta.ToString("dd/MM/yy") + ", ";
            if (_v.Baja.Year > 2000)Informacion += "Baja:" + _v.Baja.ToString("dd/MM/yy") + ", ";
            Informacion += _v.Activo ? "Activo:SI" : "Activo:NO";

            this.Codigo = _v.Codigo;
            this.Identificacionfiscal = _v.Identificacionfiscal;
            // Unlike Informacion, Estatus is set even for a zero code, giving "0 " followed by the
            // name.
            this.Estatus = _v.EstatusCodigo.ToString() + " " + _v.EstatusNombre;
            if (_v.Alta.Year > 2000)
            {
                this.Alta = _v.Alta.ToString("dd/MM/yy");
            }
            else
            {
                this.Alta = string.Empty;
            }
            if (_v.Baja.Year > 2000)
            {
                this.Baja =_v.Baja.ToString("dd/MM/yy");
            }
            else
            {
                this.Baja = string.Empty;
            }
            this.Activo =_v.Activo;
        }

        public long Id
        {
            get { return _id; }
            set 
            { 
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }
        public string RazonSocial
        {
            get { return _razonSocial; }
            set
            {
                _razonSocial = value;
                OnPropertyChanged(nameof(RazonSocial));
            }
        }
        public string NombreComercial
        {
            get { return _nombreComercial; }
            set
            {
                _nombreComercial = value;
                OnPropertyChanged(nameof(NombreComercial));
            }
        }
        public string Informacion
        {
            get { return _informacion; }
            set
            {
                _informacion = value;
                OnPropertyChanged(nameof(Informacion));
            }
        }

        /// <summary>
        /// These auto-properties raise no change notification; they are filled once by the
        /// constructor.
        /// </summary>
        public string Codigo { get; set; }
        public string Identificacionfiscal { get; set; }
        public string Estatus { get; set; }
        public string Alta { get; set; }
        public string Baja { get; set; }
        public bool Activo { get; set; }

        /// <summary>
        /// Computed on each read: gray for inactive clients, white for active ones.
        /// </summary>
        public string Color
        {
            get
            {
                if (!Activo) return "Gray";
                return "White";
            }
        }

    }

}
