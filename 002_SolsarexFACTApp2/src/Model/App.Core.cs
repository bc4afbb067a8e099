using System.Runtime.CompilerServices;
using Solsarex.Comun2.VO;
using Solsarex.FACT.App2.Datos;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.Model
{
    /// <summary>
    /// Status of an urban address: none, finished, or with an incident.
    /// </summary>
    public enum UrbaDirInfoEn
    {
        Nada = 0,
        Finalizada = 1,
        Incidencia = 2
    }
}
