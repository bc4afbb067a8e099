// Stand-in for the company's FACT web API (see ServidorFact.cs): the courier's distributions (lists by state, detail,
// state changes, finishing, self-assignment, images, searches) and the control-point reads.
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json;
using Solsarex.FACT.WebApi2.VO;
using static FactWebApi.DatosFact;

namespace FactWebApi
{
    public static partial class ServidorFact
    {
        /// <summary>The ten lists of distribuciones/{lista}/{UsuarioCodigo}, over the courier's distributions of today.</summary>
        static readonly Dictionary<string, Func<DistribucionVO, bool>> Listas = new(StringComparer.OrdinalIgnoreCase)
        {
            ["listadoactivos"] = Activa,
            ["listado"] = d => true,
            ["listadomensajeroasignado"] = d => d.Estado == EstadoPropioEn.MENSAJERO_ASIGNADO,
            ["listadoenrecogidaenreparto"] = EnCurso,
            ["listadoenrecogida"] = d => EnCurso(d) && EsRecogida(d),
            ["listadoenreparto"] = d => EnCurso(d) && !EsRecogida(d),
            ["listadorecogido"] = d => d.Estado == EstadoPropioEn.RECOGIDO,
            ["listadoentregado"] = d => d.Estado == EstadoPropioEn.ENTREGADO,
            ["listadoincidencias"] = EsIncidencia,
            ["listadosolucion"] = EsSolucion,
        };

        static IResult Lista(IEnumerable<DistribucionVO> l, bool ok = true, string mensaje = "")
        {
            var v = l.ToList();
            return J(new DistribucionesResultVO { Ok = ok, Message = mensaje, Procesados = v.Count, Value = new(v) });
        }

        static void Gps(DistribucionVO d, decimal alt, decimal lat, decimal lon)
        {
            if (lat == 0 && lon == 0) return;
            (d.Altitud, d.Latitud, d.Longitud, d.GeolocalizacionFecha) = (alt, lat, lon, DateTime.Now);
        }

        static void Distribuciones(RouteGroupBuilder api, DatosFact D)
        {
            api.MapGet("distribuciones/{lista}/{usuario}", (string lista, string usuario) =>
                Listas.TryGetValue(lista, out var f) ? Lista(D.DelDia(usuario).Where(f)) : Results.NotFound());

            // The active distributions of the same courier at the same address (the one asked for among them).
            api.MapGet("distribuciones/listadoactivosagrupados/{id:long}", (long id) =>
            {
                var d = D.Distribucion(id);
                if (d == null) return Lista(Enumerable.Empty<DistribucionVO>(), false, $"No existe la distribución {id}");
                return Lista(D.DelDia(d.MensajeroCodigo).Where(x => Activa(x) && Igual(x.Direccion, d.Direccion) && Igual(x.Numero, d.Numero) && Igual(x.CodigoPostal, d.CodigoPostal)));
            });

            api.MapGet("distribuciones/buscar/{id:long}", (long id) =>
            {
                var d = D.Distribucion(id);
                return J(new DistribucionResultVO { Ok = d != null, Message = d != null ? "" : $"No existe la distribución {id}", Procesados = d != null ? 1 : 0, Value = d });
            });

            api.MapGet("distribuciones/cantidades/{usuario}", (string usuario) =>
            {
                var l = D.DelDia(usuario).ToList();
                var v = new DistribucionesCantidadVO { Terminados = l.Count(Terminada), NoTerminados = l.Count(Activa), Incidencias = l.Count(EsIncidencia) };
                return J(new DistribucionesCantidadResultVO { Ok = true, Message = "", Procesados = l.Count, Value = v });
            });

            // An incident (200-216), a recovery (REPARTIENDO/RETORNANDO) or any other state the app sends.
            api.MapPost("distribuciones/estado", async (HttpRequest r) =>
            {
                var e = await Leer<EstadoVO>(r);
                var d = e == null ? null : D.Distribucion(e.Id);
                if (d == null) return R(false, "No existe la distribución " + e?.Id);
                if (!Enum.IsDefined(typeof(EstadoPropioEn), e.Estado)) return R(false, $"Estado desconocido: {(int)e.Estado}");
                d.Estado = e.Estado;
                d.EstadoFecha = e.EstadoFecha.Year > 1900 ? e.EstadoFecha : DateTime.Now;
                d.EstadoDetalle = e.EstadoDetalle ?? "";
                Gps(d, e.Altitud, e.Latitud, e.Longitud);
                d.Modificado = Mayor(DateTime.Now, e.Modificado);
                return R(true, $"Albarán {d.Albaran}: {d.EstadoEnLetras}", 1);
            });

            // Finishing a distribution and the ones grouped with it. Only what the courier filled in is taken: the rest of each
            // element carries the VO's blank defaults. A leg that reaches no finished state is finished by its kind.
            api.MapPost("distribuciones/disfinalizar", async (HttpRequest r) =>
            {
                var l = await Leer<List<DistribucionVO>>(r);
                if (l == null || l.Count == 0) return R(false, "No hay distribuciones que finalizar");
                var falta = l.FirstOrDefault(x => x == null || D.Distribucion(x.Id) == null);
                if (falta != null) return R(false, "No existe la distribución " + falta?.Id);
                foreach (var v in l)
                {
                    var d = D.Distribucion(v.Id);
                    d.Estado = v.Estado == EstadoPropioEn.ENTREGADO || v.Estado == EstadoPropioEn.RECOGIDO ? v.Estado
                             : EsRecogida(d) ? EstadoPropioEn.COMPLETADO_RETORNO : EstadoPropioEn.COMPLETADO;
                    d.EstadoFecha = v.EstadoFecha.Year > 1900 ? v.EstadoFecha : DateTime.Now;
                    d.EstadoDetalle = v.EstadoDetalle ?? "";
                    d.EstadoFinal = true;
                    (d.DniRecepcion, d.NombreRecepcion, d.MensajeroObservaciones) = (v.DniRecepcion ?? "", v.NombreRecepcion ?? "", v.MensajeroObservaciones ?? "");
                    (d.Agrupado, d.SoyReferencia, d.AlbaranDeReferencia) = (v.Agrupado, v.SoyReferencia, v.AlbaranDeReferencia);
                    Gps(d, v.Altitud, v.Latitud, v.Longitud);
                    d.Modificado = Mayor(DateTime.Now, v.Modificado);
                }
                return R(true, $"{l.Count} distribución(es) finalizada(s)", l.Count);
            });

            // Self-assignment. Procesados: 0 refused, -1 another courier has it (resend forced), -2 the reference names several
            // delivery notes (Value lists them; resend with one Albaran), 1 assigned, 999 assigned and it is a pickup.
            api.MapPost("distribuciones/asignarmensajero", async (HttpRequest r) =>
            {
                AsignacionMensajeroListaResultVO No(string m, int p = 0, List<AlbVO> v = null) => new() { Ok = false, Message = m, Procesados = p, Value = v ?? new() };
                var c = await Leer<CodBarUsuVO>(r);
                if (c == null || string.IsNullOrWhiteSpace(c.CodigoBarra)) return J(No("El código de barra es inválido"));
                var m = D.Usuarios.FirstOrDefault(u => Igual(u.Codigo, c.UsuarioCodigo) && u.Activo && u.Mensajero);
                if (m == null) return J(No($"{c.UsuarioCodigo} no es un mensajero"));
                if (!c.EsReferencia && c.CodigoBarra.Length < 16) return J(No("El Codigo de Barra es invalido"));
                var l = D.Distribuciones.Where(d => Coincide(d, c.CodigoBarra) || c.EsReferencia && Igual(d.Referencia1, c.CodigoBarra))
                                        .Where(d => c.Albaran == 0 || d.Albaran == c.Albaran).ToList();
                if (l.Count == 0) return J(No($"No hay ningún albarán con {(c.EsReferencia ? "la referencia" : "el código")} {c.CodigoBarra}"));
                if (l.Count > 1) return J(No($"{c.CodigoBarra} corresponde a {l.Count} albaranes", -2, l.Select(D.Alb).ToList()));
                var d = l[0];
                if (Terminada(d)) return J(No($"El albarán {d.Albaran} ya está finalizado ({d.EstadoEnLetras})"));
                if (Igual(d.MensajeroCodigo, m.Codigo)) return J(No($"El albarán {d.Albaran} ya está asignado a usted"));
                if (!string.IsNullOrEmpty(d.MensajeroCodigo) && !c.ForzarAutoAsignacion) return J(No($"El albarán {d.Albaran} está asignado al mensajero {d.MensajeroCodigo}", -1));
                d.MensajeroCodigo = m.Codigo;
                d.FechaDistribucion = DateTime.Today;
                d.Estado = !c.AsignarReparto ? EstadoPropioEn.MENSAJERO_ASIGNADO : EsRecogida(d) ? EstadoPropioEn.EN_RECOGIDA : EstadoPropioEn.EN_REPARTO;
                d.EstadoFecha = DateTime.Now;
                d.EstadoDetalle = "Autoasignación";
                Gps(d, c.Altitud, c.Latitud, c.Longitud);
                d.Modificado = DateTime.Now;
                return J(new AsignacionMensajeroListaResultVO { Ok = true, Message = $"Albarán {d.Albaran} asignado a {m.Codigo}", Procesados = EsRecogida(d) ? 999 : 1, Value = new() { D.Alb(d) } });
            });

            // The images name their distribution in the file name only: FACT_{TTT}_{Albaran}_DIS_{Id}-{Firma|Foto}.jpg.
            const string DIS = @"^FACT_[A-Z]{3}_(\d+)_DIS_(\d+)-(Firma|Foto)\.jpg$";
            async Task<IResult> Subir(HttpRequest r, List<DistribucionReducidaVO> destino)
            {
                var (nombre, datos) = await Archivo(r);
                var m = Regex.Match(nombre ?? "", DIS, RegexOptions.IgnoreCase);
                if (!m.Success) return R(false, "Nombre de archivo no válido: " + nombre);
                var (albaran, id) = (long.Parse(m.Groups[1].Value), long.Parse(m.Groups[2].Value));
                destino ??= new() { new DistribucionReducidaVO { Id = id, Albaran = albaran } };
                if (destino.Count == 0 || destino[0].Id != id) return R(false, $"{nombre} no es de la distribución {destino.FirstOrDefault()?.Id}");
                foreach (var x in destino)
                {
                    var d = D.Distribucion(x.Id);
                    if (d == null) return R(false, "No existe la distribución " + x.Id);
                    if (d.Albaran != (x.Id == id ? albaran : x.Albaran)) return R(false, $"La distribución {d.Id} no es del albarán {albaran}");
                }
                if (datos.Length == 0) return R(false, "El archivo está vacío");
                foreach (var x in destino) D.Archivos[$"DIS_{x.Id}-{m.Groups[3].Value}"] = datos;
                return R(true, $"{nombre} subido ({datos.Length} bytes)", destino.Count);
            }
            api.MapPost("distribuciones/disarchivosubir", (HttpRequest r) => Subir(r, null));
            api.MapPost("distribuciones/disarchivossubir", (HttpRequest r) =>
            {
                List<DistribucionReducidaVO> l;
                try { l = JsonConvert.DeserializeObject<List<DistribucionReducidaVO>>(r.Query["jsonDistribuciones"].ToString()); }
                catch (JsonException) { l = null; }
                return l == null ? Task.FromResult(R(false, "jsonDistribuciones no válido")) : Subir(r, l);
            });

            api.MapPost("distribuciones/rechazo", async (HttpRequest r) =>
            {
                var v = await Leer<DistribucionRechazoVO>(r);
                var d = v == null ? null : D.Distribucion(v.Id);
                if (d == null) return R(false, "No existe la distribución " + v?.Id);
                d.Rechazo = v.Rechazo;
                d.RechazoFechaHora = v.Rechazo ? DateTime.Now : new DateTime(1900, 1, 1);
                d.Modificado = DateTime.Now;
                return R(true, $"Albarán {d.Albaran} rechazado", 1);
            });

            // The courier's distributions carrying a parcel barcode, or a reference (sent in CodigoBarra too).
            api.MapPost("distribuciones/listadoporcodigobarra", async (HttpRequest r) =>
            {
                var c = await Leer<CodUsuVO>(r);
                if (c?.CodigoBarra == null || c.CodigoBarra.Length < 16) return Lista(Enumerable.Empty<DistribucionVO>(), false, "El Codigo de Barra es invalido");
                return Lista(D.Distribuciones.Where(d => Igual(d.MensajeroCodigo, c.UsuarioCodigo) && Coincide(d, c.CodigoBarra)));
            });
            api.MapPost("distribuciones/listadoporreferencia1", async (HttpRequest r) =>
            {
                var c = await Leer<CodUsuVO>(r);
                if (string.IsNullOrEmpty(c?.CodigoBarra)) return Lista(Enumerable.Empty<DistribucionVO>(), false, "Referencia1 es invalida");
                return Lista(D.Distribuciones.Where(d => Igual(d.MensajeroCodigo, c.UsuarioCodigo) && Igual(d.Referencia1, c.CodigoBarra)));
            });
        }

        /// <summary>A read applies the chosen state (EstadoPosible) to the delivery notes it names and is kept for leidoslistado;
        /// an unknown code is kept too, with Albaran 0, and refused.</summary>
        static void PuntoControl(RouteGroupBuilder api, DatosFact D)
        {
            api.MapPost("puntocontrol/lecturacodigobarra", async (HttpRequest r) =>
            {
                PuntoControlClienteTotalResultVO No(string m) => new() { Ok = false, Message = m };
                var c = await Leer<CodBarUsuVO>(r);
                if (string.IsNullOrWhiteSpace(c?.CodigoBarra)) return J(No("Lectura vacía"));
                if (!Enum.IsDefined(typeof(EstadoPropioEn), c.EstadoPosible)) return J(No($"Estado desconocido: {c.EstadoPosible}"));
                var fecha = c.Fecha.Year > 1900 ? c.Fecha : DateTime.Now;
                PunContVO Lectura(long albaran, string estado) => new()
                {
                    CodigoBarra = c.CodigoBarra, Albaran = albaran, Fecha = fecha, EstadoReportado = estado, EstadoPosible = c.EstadoPosible,
                    Identificador = string.IsNullOrEmpty(c.UsuarioCodigo) ? c.CodigoCliente : c.UsuarioCodigo, CodigoCliente = c.CodigoCliente,
                    EsReferencia = c.EsReferencia, Altitud = c.Altitud, Latitud = c.Latitud, Longitud = c.Longitud
                };
                var l = D.Distribuciones.Where(d => c.EsReferencia ? Igual(d.Referencia1, c.CodigoBarra) : Coincide(d, c.CodigoBarra)).ToList();
                if (l.Count == 0)
                {
                    D.Lecturas.Add(Lectura(0, "NO ENCONTRADO"));
                    return J(No($"{(c.EsReferencia ? "Referencia" : "Código")} {c.CodigoBarra} no encontrado"));
                }
                var textos = new List<string>();
                PuntoControlClienteTotalVO total = null;
                foreach (var d in l)
                {
                    d.Estado = (EstadoPropioEn)c.EstadoPosible;
                    d.EstadoFecha = fecha;
                    d.EstadoDetalle = "Punto de control";
                    Gps(d, c.Altitud, c.Latitud, c.Longitud);
                    d.Modificado = DateTime.Now;
                    var p = Lectura(d.Albaran, d.EstadoEnLetras);
                    p.Bulto = !c.EsReferencia && c.CodigoBarra.Length > d.ExpedicionOrigen.Length ? int.Parse(c.CodigoBarra.Substring(d.ExpedicionOrigen.Length)) : 1;
                    D.Lecturas.Add(p);
                    var leidos = D.Lecturas.Where(x => x.Albaran == d.Albaran).Select(x => x.CodigoBarra.ToUpperInvariant()).Distinct().Count();
                    total ??= new PuntoControlClienteTotalVO
                    {
                        AlbaranNro = d.Albaran, ClienteCodigo = d.ClienteCodigo, Bultos = d.Bultos, Leidos = leidos, EstadoReportado = d.EstadoEnLetras, Fecha = fecha,
                        ClienteNombre = D.Clientes.FirstOrDefault(x => Igual(x.Codigo, d.ClienteCodigo))?.Razonsocial ?? d.Nombre
                    };
                    textos.Add($"Albarán {d.Albaran}: {leidos}/{d.Bultos} bultos - {d.EstadoEnLetras}");
                }
                return J(new PuntoControlClienteTotalResultVO { Ok = true, Message = string.Join("\n", textos), Procesados = l.Count, Value = total });
            });

            api.MapGet("puntocontrol/leidoslistado/{codigo}", (string codigo) =>
            {
                var l = D.Lecturas.Where(x => Igual(x.Identificador, codigo) && x.Fecha.Date == DateTime.Today).OrderByDescending(x => x.Fecha).ToList();
                return J(new PunContesResultVO { Ok = true, Message = "", Procesados = l.Count, Value = new(l) });
            });
        }
    }
}
