// Part of the stand-in FACT web API (see ServidorFact.cs): the urban services and their addresses.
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
        static void Urbanos(RouteGroupBuilder api, DatosFact D)
        {
            api.MapGet("serviciosurbanos/listado/{usuario}", (string usuario) =>
            {
                var l = D.ServiciosHoy.Where(s => Igual(s.MensajeroCodigo, usuario)).OrderBy(s => s.Numero).ToList();
                return J(new ServiciosUrbanoResultVO { Ok = true, Message = "", Procesados = l.Count, Value = new(l) });
            });

            api.MapPost("serviciosurbanos/rechazar/{numero:long}", (long numero) =>
            {
                var s = D.Servicios.FirstOrDefault(x => x.Numero == numero);
                if (s == null) return R(false, $"No existe el servicio {numero}");
                s.Rechazo = true;
                return R(true, $"Servicio {numero} rechazado", 1);
            });

            api.MapGet("serviciosurbanos/cantidad/{usuario}", (string usuario) =>
            {
                var l = D.ServiciosHoy.Where(s => Igual(s.MensajeroCodigo, usuario)).ToList();
                var v = new ServiciosUrbanosCantidadVO
                {
                    Terminados = l.Count(s => s.Finalizada),
                    NoTerminados = l.Count(s => !s.Finalizada && !s.Rechazo),
                    Incidencias = D.Direcciones.Count(x => l.Any(s => s.Numero == x.LLamadaNumero) && !x.Finalizada && !string.IsNullOrWhiteSpace(x.IncidenciaCodigo))
                };
                return J(new ServiciosUrbanosCantidadResultVO { Ok = true, Message = "", Value = v, Procesados = l.Count });
            });

            api.MapGet("urbanos/dirlistado/{numero:long}", (long numero) =>
            {
                var l = D.Direcciones.Where(x => x.LLamadaNumero == numero).OrderBy(x => x.Orden).ToList();
                var ok = D.Servicios.Any(s => s.Numero == numero);
                return J(new UrbanoDirsResultVO { Ok = ok, Message = ok ? "" : $"No existe el servicio {numero}", Procesados = l.Count, Value = new(l) });
            });

            api.MapGet("urbanos/direccion/{id:long}", (long id) =>
            {
                var x = D.Direcciones.FirstOrDefault(y => y.Id == id);
                return J(new UrbanoDireccionResultVO { Ok = x != null, Message = x != null ? "" : $"No existe la dirección {id}", Procesados = x != null ? 1 : 0, Value = x });
            });

            // Finish (finalizar) or reopen (desfinalizar) an address, keeping what the courier typed on the screen.
            foreach (var fin in new[] { true, false })
                api.MapPost(fin ? "urbanos/finalizar" : "urbanos/desfinalizar", async (HttpRequest r) =>
                {
                    var v = await Leer<UrbanoDireccionVO>(r);
                    var x = v == null ? null : D.Direcciones.FirstOrDefault(y => y.Id == v.Id);
                    if (x == null) return R(false, "No existe la dirección " + v?.Id);
                    x.Km = v.Km; x.TiempoEspera = v.TiempoEspera; x.ExcesoPeso = v.ExcesoPeso; x.ExcesoVolumen = v.ExcesoVolumen;
                    x.Sabado = v.Sabado; x.LLuvia = v.LLuvia; x.ExtraRadio = v.ExtraRadio; x.DniRecepcion = v.DniRecepcion;
                    x.NombreRecepcion = v.NombreRecepcion; x.MensajeroObservaciones = v.MensajeroObservaciones; x.UsuarioCodigo = v.UsuarioCodigo;
                    if (v.Latitud != 0 || v.Longitud != 0) { x.Altitud = v.Altitud; x.Latitud = v.Latitud; x.Longitud = v.Longitud; x.GeolocalizacionFecha = DateTime.Now; }
                    x.Finalizada = fin;
                    x.FinalizadaHora = fin ? DateTime.Now : new DateTime(1900, 1, 1);
                    x.Modificado = Mayor(DateTime.Now, v.Modificado);
                    return R(true, fin ? "Dirección finalizada" : "Dirección recuperada", 1);
                });

            api.MapPost("urbanos/dirarchivosubir", async (HttpRequest r) =>
            {
                var (nombre, datos) = await Archivo(r);
                var m = System.Text.RegularExpressions.Regex.Match(nombre ?? "", @"^FACT_URB_(\d+)_DIR_(\d+)-(Firma|Foto)\.jpg$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if (!m.Success) return R(false, "Nombre de archivo no válido: " + nombre);
                var x = D.Direcciones.FirstOrDefault(y => y.Id == long.Parse(m.Groups[2].Value));
                if (x == null) return R(false, "No existe la dirección " + m.Groups[2].Value);
                if (x.LLamadaNumero != long.Parse(m.Groups[1].Value)) return R(false, $"La dirección {x.Id} no es del servicio {m.Groups[1].Value}");
                if (datos.Length == 0) return R(false, "El archivo está vacío");
                D.Archivos[$"DIR_{x.Id}-{m.Groups[3].Value}"] = datos;
                return R(true, $"{nombre} subido ({datos.Length} bytes)", 1);
            });

            api.MapGet("urbanos/incidenciatiposactivoslistado", () =>
                J(new CodNomsResultVO { Ok = true, Message = "", Procesados = D.IncidenciaTipos.Count, Value = new(D.IncidenciaTipos) }));

            api.MapPost("urbanos/incidenciaactualizar", async (HttpRequest r) =>
            {
                var v = await Leer<UrbanoDireccionVO>(r);
                var x = v == null ? null : D.Direcciones.FirstOrDefault(y => y.Id == v.Id);
                if (x == null) return R(false, "No existe la dirección " + v?.Id);
                if (!D.IncidenciaTipos.Any(t => Igual(t.Codigo, v.IncidenciaCodigo))) return R(false, $"Tipo de incidencia desconocido: {v.IncidenciaCodigo}");
                x.IncidenciaCodigo = v.IncidenciaCodigo;
                x.IncidenciaDescripcion = v.IncidenciaDescripcion;
                x.UsuarioCodigo = v.UsuarioCodigo;
                if (v.Latitud != 0 || v.Longitud != 0) { x.Altitud = v.Altitud; x.Latitud = v.Latitud; x.Longitud = v.Longitud; x.GeolocalizacionFecha = DateTime.Now; }
                x.Modificado = Mayor(DateTime.Now, v.Modificado);
                return R(true, "Incidencia registrada", 1);
            });
        }
    }
}
