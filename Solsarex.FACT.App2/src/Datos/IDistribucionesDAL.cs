/*
 * Asynchronous data access for distributions. It covers single lookups by id, lists filtered by
 * listing type, barcode or first reference, and plain or incident-only counts. It also posts
 * state, GPS, courier info, rejections and image uploads, each returning a ResultVO task.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Solsarex.Comun2.VO;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.Datos
{
    public interface IDistribucionesDAL
    {
        /// <summary>
        /// Subscribers receive a single bool; the interface does not fix when the event is raised
        /// or what the value means.
        /// </summary>
        event Action<bool> AlSubirImagen;

        Task<DistribucionResultVO> DistribucionBuscar(long _Id);

        Task<DistribucionesCantidadResultVO> DistribucionesCantidad();

        Task<DistribucionesCantidadResultVO> DistribucionesCantidadesConIncidencias();

        Task<DistribucionesResultVO> DistribucionesListado(DistribucionListadoTiposEn _Tipo);

        Task<DistribucionesResultVO> DistribucionesPorCodigoBarra(string _CodBarra);

        Task<DistribucionesResultVO> DistribucionesPorReferencia1(string _Referencia1);

        Task<ResultVO> DistribucionActualizarEstado(EstadoVO _Val);

        Task<ResultVO> DistribucionGps(DistribucionGpsVO _Val);

        Task<ResultVO> DistribucionMensajeroInfo(DistribucionMensaInfoVO _Val);

        Task<ResultVO> DistribucionRechazar(DistribucionRechazoVO _Val);

        /// <summary>
        /// _Firma is optional and defaults to false, so callers may omit it.
        /// </summary>
        Task<ResultVO> DistribucionSubirImagen(Stream _Fotos, DistribucionVO _Val, bool _Firma = false);
    }
}
