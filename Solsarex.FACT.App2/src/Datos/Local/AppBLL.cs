/*
 * Declares an internal class with no members, fields or behavior.
 */
namespace Solsarex.FACT.App2.Datos.Local
{
    class AppBLL
    {
    }
}
