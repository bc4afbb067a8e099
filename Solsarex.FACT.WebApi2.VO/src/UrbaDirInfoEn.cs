/*
 * Four states with explicit integer values 0 through 3, so their numeric codes stay fixed.
 */
namespace Solsarex.FACT.WebApi2.VO
{
    public enum UrbaDirInfoEn
    {
        Nada = 0,
        Finalizada = 1,
        Incidencia = 2,
        Sin_Informacion = 3
    }
}
