// Stand-in for the company's FACT web API (see ServidorFact.cs): the data it serves, read from seed.json at start and kept
// in memory, and the rules that sort distributions into the app's lists. The seed holds the project's own VOs; its dates
// are written against FechaBase and moved to today when it is read, since the app shows today's work.
using System.Reflection;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Solsarex.FACT.WebApi2.VO;

namespace FactWebApi
{
    public class DatosFact
    {
        public DateTime FechaBase { get; set; }
        /// <summary>What sistema/SistemaInfo reports; the app lets no one in below its App.VersionWebApi_MINIMA_Compatible.</summary>
        public string VersionApi { get; set; }
        public AgenciaVO Agencia { get; set; }
        public List<PersonaVO> Usuarios { get; set; } = new();
        public List<DistribucionVO> Distribuciones { get; set; } = new();
        public List<ServicioUrbanoVO> Servicios { get; set; } = new();
        public List<UrbanoDireccionVO> Direcciones { get; set; } = new();
        public List<CodNomVO> IncidenciaTipos { get; set; } = new();
        public List<ClienteVO> Clientes { get; set; } = new();
        public List<CrmEmpresaVO> CrmEmpresas { get; set; } = new();
        public List<CrmGestionVO> CrmGestiones { get; set; } = new();
        public List<CodNomVO> GestionTipos { get; set; } = new();
        public List<CodNomVO> GestionResultadoTipos { get; set; } = new();

        // What the requests leave behind.
        [JsonIgnore] public Dictionary<string, PersonaVO> Tokens { get; } = new();
        [JsonIgnore] public List<PunContVO> Lecturas { get; } = new();
        [JsonIgnore] public List<WebApiAccesoVO> Accesos { get; } = new();
        /// <summary>Uploaded images by target, e.g. "DIS_101-Firma" or "DIR_701-Foto".</summary>
        [JsonIgnore] public Dictionary<string, byte[]> Archivos { get; } = new(StringComparer.OrdinalIgnoreCase);

        public static DatosFact Cargar(string ruta)
        {
            var d = JsonConvert.DeserializeObject<DatosFact>(File.ReadAllText(ruta));
            var dias = DateTime.Today - d.FechaBase.Date;
            foreach (var o in new IEnumerable<object>[] { d.Distribuciones, d.Servicios, d.Direcciones, d.Clientes, d.CrmEmpresas, d.CrmGestiones }.SelectMany(l => l))
                foreach (var p in o.GetType().GetProperties().Where(p => p.PropertyType == typeof(DateTime) && p.CanWrite))
                {
                    var f = (DateTime)p.GetValue(o);
                    if (f.Year > 1901) p.SetValue(o, f + dias); // 1900-01-01 and 0001-01-01 mean "unset" to the app
                }
            return d;
        }

        /// <summary>The user whose login issued the request's bearer token, or null.</summary>
        public PersonaVO Usuario(HttpRequest r)
        {
            var a = r.Headers.Authorization.ToString();
            return a.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) && Tokens.TryGetValue(a.Substring(7).Trim(), out var p) ? p : null;
        }

        public static bool Igual(string a, string b) => string.Equals(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase);

        /// <summary>Copies the properties of the same name and type, e.g. a ClienteVO into its CliVO summary.</summary>
        public static T Copiar<T>(object o, T destino)
        {
            foreach (var p in typeof(T).GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                var q = o.GetType().GetProperty(p.Name, BindingFlags.Public | BindingFlags.Instance);
                if (q != null && q.CanRead && q.PropertyType == p.PropertyType) p.SetValue(destino, q.GetValue(o));
            }
            return destino;
        }

        // Pickup legs (Envio, Recogida) against delivery legs, as the detail page tells them apart.
        public static bool EsRecogida(DistribucionVO d) => d.Transito == DistribucionTipoEn.Envio_Recogida || d.Transito == DistribucionTipoEn.Recogida_Recogida;
        public static bool Terminada(DistribucionVO d) => d.Estado == EstadoPropioEn.ENTREGADO || d.Estado == EstadoPropioEn.RECOGIDO || d.Estado == EstadoPropioEn.CANCELADO;
        public static bool EsIncidencia(DistribucionVO d) => d.Estado == EstadoPropioEn.INCIDENCIA || (int)d.Estado >= 200 && (int)d.Estado < 230;
        public static bool EsSolucion(DistribucionVO d) => (int)d.Estado >= 230 && (int)d.Estado < 240;
        public static bool EnCurso(DistribucionVO d) => d.Estado == EstadoPropioEn.EN_REPARTO || d.Estado == EstadoPropioEn.EN_RECOGIDA || d.Estado == EstadoPropioEn.ENTREGANDO;
        public static bool Activa(DistribucionVO d) => !Terminada(d) && !EsIncidencia(d);

        /// <summary>A parcel's barcode is the shipment's ExpedicionOrigen, alone or followed by the parcel's number in 3 digits.</summary>
        public static bool Coincide(DistribucionVO d, string cb)
        {
            var e = d.ExpedicionOrigen ?? "";
            if (e.Length == 0 || cb == null) return false;
            return Igual(cb, e) || cb.Length == e.Length + 3 && cb.StartsWith(e, StringComparison.OrdinalIgnoreCase)
                && int.TryParse(cb.Substring(e.Length), out var b) && b >= 1 && b <= d.Bultos;
        }

        /// <summary>The courier's distributions for today, in the order the app's own list uses.</summary>
        public IEnumerable<DistribucionVO> DelDia(string mensajero) => Distribuciones
            .Where(d => Igual(d.MensajeroCodigo, mensajero) && d.FechaDistribucion.Date == DateTime.Today)
            .OrderBy(d => d.CodigoPostal).ThenBy(d => d.Poblacion).ThenBy(d => d.Direccion).ThenBy(d => d.Albaran);

        public IEnumerable<DistribucionVO> Hoy => Distribuciones.Where(d => d.FechaDistribucion.Date == DateTime.Today);

        public DistribucionVO Distribucion(long id) => Distribuciones.FirstOrDefault(d => d.Id == id);

        /// <summary>Recomputes a service's figures from its addresses.</summary>
        public ServicioUrbanoVO Servicio(ServicioUrbanoVO s)
        {
            var dirs = Direcciones.Where(x => x.LLamadaNumero == s.Numero).ToList();
            s.Cantidad = dirs.Count;
            s.DirFin = dirs.Count(x => x.Finalizada);
            s.Finalizada = dirs.Count > 0 && s.DirFin == dirs.Count;
            return s;
        }

        public IEnumerable<ServicioUrbanoVO> ServiciosHoy => Servicios.Where(s => s.Fecha.Date == DateTime.Today).Select(Servicio);

        public AlbVO Alb(DistribucionVO d) => new AlbVO
        {
            Id = d.Id, Albaran = d.Albaran, Bultos = d.Bultos, CodCliente = d.ClienteCodigo, NombreDestinatario = d.Nombre,
            DireccionDestinatario = $"{d.Via} {d.Direccion} {d.Numero}".Trim(), AgenciaCargo = Agencia.Codigo, Expedicion = d.Expedicion,
            CodigoPostal = d.CodigoPostal, Fecha = d.Fecha
        };
    }
}
