namespace Solsarex.FACT.WebApi2.VO
{
    /// <summary>
    /// The distribution lists, in the picker's order. The page, the remote DAL and the local DAL
    /// name the same list differently; those names are aliases of one value.
    /// </summary>
    public enum DistribucionListadoTiposEn
    {
        Ninguna = 0,
        EntregarYRecoger = 1,
        Todo = 2,
        MensajeroAsignado = 3,
        EnRecogidaEnReparto = 4,
        EnRecogida = 5,
        EnReparto = 6,
        Entregado = 7,
        Recogido = 8,
        Incidencia = 9,
        Solucion = 10,
        EnviadosImpresos = 11,
        TodoOk = 12,

        Agrupados = EntregarYRecoger,
        EnDistribucion = EntregarYRecoger,
        Todos = Todo,
        Todas = Todo,
        Pendientes = MensajeroAsignado,
        CalleRecoger = EnRecogida,
        EnEntrega = EnReparto,
        APlataforma = EnReparto,
        Entrega = Entregado,
        CalleEntregar = Entregado,
        Recogida = Recogido,
        VueltaPlanta = Recogido,
        Incidentes = Incidencia,
        CentrosLogisticos = Incidencia
    }
}
