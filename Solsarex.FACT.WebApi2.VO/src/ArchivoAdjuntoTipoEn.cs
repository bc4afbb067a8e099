/*
 * Attachment kinds: NORMAL, with value 0, is the only one defined.
 */
namespace Solsarex.FACT.WebApi2.VO
{
    public enum ArchivoAdjuntoTipoEn
    {
        NORMAL = 0
    }
}
