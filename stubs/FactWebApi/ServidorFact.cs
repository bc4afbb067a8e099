// Stand-in for the company's FACT web API, which can't be had here: a small working replacement that answers the calls of
// the app's remote DALs (Solsarex.FACT.App2/src/Datos/Remoto) under /{WebServiceMaestro}/api/, from the data of seed.json kept in memory
// (DatosFact). Its JSON is the project's own VOs (Solsarex.FACT.WebApi2.VO, Solsarex.Comun2.VO) written by Newtonsoft.Json as the app reads them: enums as
// integers, the Ok/Message/Procesados/Value envelopes, always 200 with Ok false for a refused request, 401 without the
// bearer token that login issued. Tests start it in-process: ServidorFact.Crear(new[] { "--urls", "http://127.0.0.1:0" }),
// StartAsync, read app.Urls, and reach the data through app.Services.GetRequiredService<DatosFact>().
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Solsarex.Comun2.VO;
using Solsarex.FACT.WebApi2.VO;
using static FactWebApi.DatosFact;

namespace FactWebApi
{
    public static partial class ServidorFact
    {
        /// <summary>Builds the server; the seed is the "Semilla" setting (e.g. --Semilla=ruta) or seed.json beside the program,
        /// and a "VersionApi" setting replaces the seed's reported version.</summary>
        public static WebApplication Crear(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            var D = Cargar(builder.Configuration["Semilla"] ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
            D.VersionApi = builder.Configuration["VersionApi"] ?? D.VersionApi;
            builder.Services.AddSingleton(D);
            var app = builder.Build();

            // One request at a time, so handlers change the in-memory data without locks.
            var turno = new SemaphoreSlim(1);
            app.Use(async (ctx, next) => { await turno.WaitAsync(); try { await next(); } finally { turno.Release(); } });

            var pub = app.MapGroup("/{maestro}/api");
            var api = app.MapGroup("/{maestro}/api").AddEndpointFilter(async (c, next) =>
                D.Usuario(c.HttpContext.Request) == null ? Results.Unauthorized() : await next(c));

            Sistema(pub, api, D);
            Distribuciones(api, D);
            PuntoControl(api, D);
            Urbanos(api, D);
            Gerencia(api, D);
            Clientes(api, D);
            Crm(api, D);
            return app;
        }

        static IResult J(object o) => Results.Text(JsonConvert.SerializeObject(o), "application/json", Encoding.UTF8);
        static IResult R(bool ok, string mensaje, int procesados = 0) => J(new ResultVO(ok, mensaje, procesados));

        /// <summary>The JSON body as the app's VO; null when it is missing or not that shape.</summary>
        static async Task<T> Leer<T>(HttpRequest r)
        {
            try { return JsonConvert.DeserializeObject<T>(await new StreamReader(r.Body).ReadToEndAsync()); }
            catch (JsonException) { return default; }
        }

        /// <summary>The single file of a multipart upload.</summary>
        static async Task<(string nombre, byte[] datos)> Archivo(HttpRequest r)
        {
            if (!r.HasFormContentType) return (null, null);
            var f = (await r.ReadFormAsync()).Files.FirstOrDefault();
            if (f == null) return (null, null);
            using var ms = new MemoryStream();
            await f.CopyToAsync(ms);
            return (f.FileName, ms.ToArray());
        }

        static DateTime Mayor(DateTime a, DateTime b) => a > b ? a : b;

        static void Sistema(RouteGroupBuilder pub, RouteGroupBuilder api, DatosFact D)
        {
            pub.MapGet("sistema/echoping", () => R(true, "pong"));
            pub.MapGet("sistema/SistemaInfo", () => J(new SistemaResultVO { Ok = true, Message = "", Value = new SistemaVO(D.VersionApi) }));

            // Url is the base the request came in on: the app compares it with the address the user typed.
            pub.MapGet("agencia", (HttpRequest r) =>
            {
                D.Agencia.Url = $"{r.Scheme}://{r.Host}";
                return J(new AgenciaResultVO { Ok = true, Message = "", Value = D.Agencia });
            });

            pub.MapPost("login/autenticar", async (HttpRequest r) =>
            {
                var l = await Leer<LoginVO>(r);
                var u = l == null ? null : D.Usuarios.FirstOrDefault(x => Igual(x.Usuario, l.Usuario) && x.Clave == l.Clave);
                if (u == null) return J(new PersonaResultVO { Ok = false, Message = "Usuario o clave incorrectos" });
                if (!u.Activo) return J(new PersonaResultVO { Ok = false, Message = "Usuario dado de baja" });
                var p = Copiar(u, new PersonaVO());
                p.Jwt = Convert.ToBase64String(Guid.NewGuid().ToByteArray()).TrimEnd('=').Replace('+', '-').Replace('/', '_');
                D.Tokens[p.Jwt] = u;
                return J(new PersonaResultVO { Ok = true, Message = "", Procesados = 1, Value = p });
            });

            api.MapPost("DeviceAccesos/grabar", async (HttpRequest r) =>
            {
                var a = await Leer<WebApiAccesoVO>(r);
                if (a == null) return J(new WebApiAccesoResultVO { Ok = false, Message = "Acceso vacío" });
                if (!Igual(a.Codigo, D.Usuario(r).Codigo)) return J(new WebApiAccesoResultVO { Ok = false, Message = "El acceso no corresponde al usuario" });
                D.Accesos.Add(a);
                return J(new WebApiAccesoResultVO { Ok = true, Message = "", Value = a, Procesados = D.Accesos.Count(x => Igual(x.Codigo, a.Codigo)) });
            });
        }

        static void Gerencia(RouteGroupBuilder api, DatosFact D)
        {
            IResult Cifras<T>(IEnumerable<T> l, Func<T, bool> si)
            {
                var a = l.ToList();
                return J(new RutaTransInfoResultVO { Ok = true, Value = new RutaTransInfoVO { Total = a.Count, TransmitidosSi = a.Count(si), TransmitidosNo = a.Count(x => !si(x)) } });
            }
            bool ConMensajero(DistribucionVO d) => !string.IsNullOrEmpty(d.MensajeroCodigo);
            api.MapGet("gerencia/rutastransmisioninfoenvios", () => Cifras(D.Hoy.Where(d => d.Transito == DistribucionTipoEn.Envio_Recogida || d.Transito == DistribucionTipoEn.Envio_Entrega), ConMensajero));
            api.MapGet("gerencia/rutastransmisioninforecogidas", () => Cifras(D.Hoy.Where(d => d.Transito == DistribucionTipoEn.Recogida_Recogida || d.Transito == DistribucionTipoEn.Recogida_Entrega), ConMensajero));
            api.MapGet("gerencia/infourbanos", () => Cifras(D.ServiciosHoy, s => s.Finalizada));
            api.MapGet("gerencia/urbanossinasignar", () => Cifras(D.ServiciosHoy, s => !string.IsNullOrEmpty(s.MensajeroCodigo)));
            api.MapGet("gerencia/distribucioninfo", () => Cifras(D.Hoy, d => d.Estado == EstadoPropioEn.ENTREGADO || d.Estado == EstadoPropioEn.RECOGIDO));
        }

        static void Clientes(RouteGroupBuilder api, DatosFact D)
        {
            // A commercial sees the customers he sells to; an administrator sees them all.
            api.MapGet("clientes/minilistado/{usuario}", (string usuario) =>
            {
                var admin = D.Usuarios.Any(u => Igual(u.Codigo, usuario) && u.Administrador);
                var l = D.Clientes.Where(c => c.Activo && (admin || Igual(c.VentascomercialCodigo, usuario))).OrderBy(c => c.Razonsocial).Select(c => Copiar(c, new CliVO())).ToList();
                return J(new ClisResultVO { Ok = true, Message = "", Procesados = l.Count, Value = new(l) });
            });

            api.MapGet("clientes/buscar/{id:long}", (long id) =>
            {
                var c = D.Clientes.FirstOrDefault(x => x.Id == id);
                return J(new ClienteResultVO { Ok = c != null, Message = c != null ? "" : $"No existe el cliente {id}", Value = c });
            });
        }

        static void Crm(RouteGroupBuilder api, DatosFact D)
        {
            CrmGestionVO ConNombres(CrmGestionVO g)
            {
                g.GestionNombre = D.GestionTipos.FirstOrDefault(t => Igual(t.Codigo, g.GestionCodigo))?.Nombre ?? "";
                g.GestionResultadoNombre = D.GestionResultadoTipos.FirstOrDefault(t => Igual(t.Codigo, g.GestionResultadoCodigo))?.Nombre ?? "";
                return g;
            }
            IResult Empresas(IEnumerable<CrmEmpresaVO> l)
            {
                var v = l.Where(e => e.Activo && !e.Borrado).OrderBy(e => e.RazonSocial).Select(e => Copiar(e, new CrmEmpVO())).ToList();
                return J(new CrmEmpesResultVO { Ok = true, Message = "", Procesados = v.Count, Value = new(v) });
            }
            api.MapGet("crm/misempresaslistado/{usuario}", (string usuario) => Empresas(D.CrmEmpresas.Where(e => Igual(e.PersonaCodigo, usuario))));
            api.MapGet("crm/empresaslistado", () => Empresas(D.CrmEmpresas));

            api.MapGet("crm/buscar/{id:long}", (long id) =>
            {
                var e = D.CrmEmpresas.FirstOrDefault(x => x.Id == id);
                return J(new CrmEmpresaResultVO { Ok = e != null, Message = e != null ? "" : $"No existe la empresa {id}", Value = e });
            });

            // Id 0 is a new company; an existing one keeps its long-form fields and, if Intransferible, its commercial.
            api.MapPost("crm/grabarcrmemp", async (HttpRequest r) =>
            {
                var v = await Leer<CrmEmpVO>(r);
                if (v == null || string.IsNullOrWhiteSpace(v.RazonSocial)) return J(new CrmEmpResultVO { Ok = false, Message = "La razón social es obligatoria" });
                var e = v.Id == 0 ? new CrmEmpresaVO { Id = D.CrmEmpresas.Select(x => x.Id).DefaultIfEmpty().Max() + 1, Creado = DateTime.Now, Guid = Guid.NewGuid().ToString("N"), Alta = DateTime.Today }
                                  : D.CrmEmpresas.FirstOrDefault(x => x.Id == v.Id);
                if (e == null) return J(new CrmEmpResultVO { Ok = false, Message = $"No existe la empresa {v.Id}" });
                if (v.Id != 0 && e.Intransferible && !Igual(e.PersonaCodigo, v.PersonaCodigo))
                    return J(new CrmEmpResultVO { Ok = false, Message = $"La empresa es intransferible: pertenece a {e.PersonaCodigo}" });
                var (id, creado, guid) = (e.Id, e.Creado, e.Guid);
                Copiar(v, e);
                (e.Id, e.Creado, e.Guid, e.Modificado) = (id, creado, guid, DateTime.Now);
                if (v.Id == 0) D.CrmEmpresas.Add(e);
                return J(new CrmEmpResultVO { Ok = true, Message = "", Procesados = 1, Value = Copiar(e, new CrmEmpVO()) });
            });

            api.MapGet("crmgestiones/listado/{empresa:long}", (long empresa) =>
            {
                var l = D.CrmGestiones.Where(g => g.CrmEmpresaId == empresa && g.Activo).OrderByDescending(g => g.GestionFecha).ThenByDescending(g => g.GestionHora.TimeOfDay).Select(ConNombres).ToList();
                var ok = D.CrmEmpresas.Any(e => e.Id == empresa);
                return J(new CrmGestionesResultVO { Ok = ok, Message = ok ? "" : $"No existe la empresa {empresa}", Procesados = l.Count, Value = new(l) });
            });

            api.MapGet("crmgestiones/buscar/{id:long}", (long id) =>
            {
                var g = D.CrmGestiones.FirstOrDefault(x => x.Id == id);
                return J(new CrmGestionResultVO { Ok = g != null, Message = g != null ? "" : $"No existe la gestión {id}", Value = g == null ? null : ConNombres(g) });
            });

            api.MapPost("crmgestiones/grabar", async (HttpRequest r) =>
            {
                CrmGestionResultVO No(string m) => new CrmGestionResultVO { Ok = false, Message = m };
                var v = await Leer<CrmGestionVO>(r);
                if (v == null) return J(No("Gestión vacía"));
                if (!D.CrmEmpresas.Any(e => e.Id == v.CrmEmpresaId)) return J(No($"No existe la empresa {v.CrmEmpresaId}"));
                if (!D.GestionTipos.Any(t => Igual(t.Codigo, v.GestionCodigo))) return J(No("Gestión desconocida: " + v.GestionCodigo));
                if (!D.GestionResultadoTipos.Any(t => Igual(t.Codigo, v.GestionResultadoCodigo))) return J(No("Resultado de gestión desconocido: " + v.GestionResultadoCodigo));
                var g = v.Id == 0 ? new CrmGestionVO { Id = D.CrmGestiones.Select(x => x.Id).DefaultIfEmpty().Max() + 1, Creado = DateTime.Now, Guid = Guid.NewGuid().ToString("N") }
                                  : D.CrmGestiones.FirstOrDefault(x => x.Id == v.Id);
                if (g == null) return J(No($"No existe la gestión {v.Id}"));
                var (id, creado, guid) = (g.Id, g.Creado, g.Guid);
                Copiar(v, g);
                (g.Id, g.Creado, g.Guid, g.Modificado, g.Activo) = (id, creado, guid, DateTime.Now, true);
                if (v.Id == 0) D.CrmGestiones.Add(g);
                return J(new CrmGestionResultVO { Ok = true, Message = "", Procesados = 1, Value = ConNombres(g) });
            });

            api.MapGet("crmgestiontipos/activoslistado", () => J(new CodNomsResultVO { Ok = true, Message = "", Procesados = D.GestionTipos.Count, Value = new(D.GestionTipos) }));
            api.MapGet("crmgestionresultadotipos/activoslistado", () => J(new CodNomsResultVO { Ok = true, Message = "", Procesados = D.GestionResultadoTipos.Count, Value = new(D.GestionResultadoTipos) }));
        }
    }
}
