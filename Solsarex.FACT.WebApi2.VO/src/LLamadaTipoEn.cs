namespace Solsarex.FACT.WebApi2.VO
{
    /// <summary>
    /// Kind of an urban address. The list shows Acceso (1) with the delivery icon and Pendiente
    /// (0) with the pickup icon, so they are the delivery and pickup values.
    /// </summary>
    public enum LLamadaTipoEn
    {
        Pendiente = 0,
        Acceso = 1,
        N = 2,
        Desconocido = 3,

        Recogida = Pendiente,
        Recoger = Pendiente,
        Entrega = Acceso
    }
}
