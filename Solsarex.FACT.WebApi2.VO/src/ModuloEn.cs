/*
 * Module kinds: only Urbano (1) is named, so the default 0 has no name.
 */
namespace Solsarex.FACT.WebApi2.VO
{
    public enum ModuloEn
    {
        Urbano = 1
    }
}
