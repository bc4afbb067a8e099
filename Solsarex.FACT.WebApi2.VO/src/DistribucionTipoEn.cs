namespace Solsarex.FACT.WebApi2.VO
{
    /// <summary>
    /// Leg of a distribution (Transito). Envio and Recogida are the pickup legs of a shipment and
    /// of a pickup request, under the names the detail page uses; the list's icons and colours
    /// name the same four legs Sin_Distribucion, Culpa_Distribucion_Compañia,
    /// Culpa_Distribucion_Exclusiva and Culpa_Distribuidora, the delivery legs being the two it
    /// marks as deliveries.
    /// </summary>
    public enum DistribucionTipoEn
    {
        N = 0,
        Envio_Recogida = 1,
        Envio_Entrega = 2,
        Recogida_Recogida = 3,
        Recogida_Entrega = 4,
        Particular = 5,
        NormalReparto = 10,
        NormalEntrega = 11,
        SobranteReparto = 12,
        SobranteEntrega = 13,

        Envio = Envio_Recogida,
        Recogida = Recogida_Recogida,
        SolicitudRecogida_Recogida = Recogida_Recogida,
        SolicitudRecogida_Entrega = Recogida_Entrega,
        Sin_Distribucion = Envio_Recogida,
        Culpa_Distribucion_Compañia = Envio_Entrega,
        Culpa_Distribucion_Exclusiva = Recogida_Recogida,
        Culpa_Distribuidora = Recogida_Entrega
    }
}
