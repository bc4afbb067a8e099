namespace Solsarex.FACT.WebApi2.VO
{
    /// <summary>
    /// Leg of a distribution (Transito). Envio and Recogida are the pickup legs of a shipment and
    /// of a pickup request, under the names the detail page uses.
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
        Sin_Distribucion = 20,
        Culpa_Distribucion_Compañia = 21,
        Culpa_Distribucion_Exclusiva = 22,
        Culpa_Distribuidora = 23,

        Envio = Envio_Recogida,
        Recogida = Recogida_Recogida,
        SolicitudRecogida_Recogida = Recogida_Recogida,
        SolicitudRecogida_Entrega = Recogida_Entrega
    }
}
