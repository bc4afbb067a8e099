/*
 * Process-wide lower and upper date bounds; the fields are static but not read-only, so an
 * assignment affects every caller.
 */
using System;

namespace Solsarex.Comun2.VO
{
    public class UbConstantes
    {
        public UbConstantes() { }
        public static DateTime FechaBase = new DateTime(1900, 1, 1, 0, 0, 0);
        public static DateTime FechaMaxima = new DateTime(9999, 12, 31, 23, 59, 59);
    }
}
