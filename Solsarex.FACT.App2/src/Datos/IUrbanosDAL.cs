/*
 * Asynchronous data access for urban services and their addresses. It covers counts, listings,
 * pending addresses per service number, incident type lookups, finishing addresses, incident
 * updates, rejections and image uploads.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Solsarex.Comun2.VO;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.Datos
{
    public interface IUrbanosDAL
    {
        event Action<bool> AlSubirImagen;

        /// <summary>
        /// This overload takes the address id, while the next takes the full UrbanoDireccionVO.
        /// Both take the same _Fin flag.
        /// </summary>
        Task<ResultVO> DireccionFinalizar(long _DirId, bool _Fin);

        Task<ResultVO> DireccionFinalizar(UrbanoDireccionVO _Val, bool _Fin);

        Task<ResultVO> ServicioRechazar(long _ServicioNumero);

        Task<ServiciosUrbanosCantidadResultVO> ServiciosUrbanosCantidad();

        Task<ServiciosUrbanoResultVO> ServiciosUrbanosListado();

        Task<UrbanoDireccionResultVO> UrbanoDireccion(long _Id);

        Task<ResultVO> UrbanoDireccionSubirImagen(Stream _Fotos, UrbanoDireccionVO _Val, bool _Firma = false);

        Task<UrbanoDirsResultVO> UrbanoDirPendientes(long _ServicioNumero);

        Task<ResultVO> UrbanoIncidenciaActualizar(UrbanoDireccionVO _Val);

        Task<CodNomsResultVO> UrbanoIncidenciaTiposActivosListado();
    }
}
