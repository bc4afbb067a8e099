/*
 * Checks defaults of the value objects the app relies on: ResultVO's Value and Procesados, and
 * DistribucionVO's state and transit texts.
 */
using System.Collections.Generic;
using Solsarex.Comun2.VO;
using Solsarex.FACT.WebApi2.VO;
using Xunit;

namespace FactApp2.Tests
{
    /// <summary>Rules of the value objects (Solsarex.FACT.WebApi2.VO, Solsarex.Comun2.VO) that the app rests on.</summary>
    public class ValoresTests
    {
        [Fact]
        public void ResultadoGenerico_DaValorVacioYCuentaLaColeccion()
        {
            // A failed result still has a non-null empty list and Procesados 0; a string result
            // defaults to the empty string.
            var vacio = new ResultVO<List<string>>(false, "sin datos");
            Assert.NotNull(vacio.Value);
            Assert.Equal(0, vacio.Procesados);
            Assert.Equal(string.Empty, new ResultVO<string>().Value);

            // With a collection, Procesados is its count, 3, not the 1 passed in.
            var lista = new ResultVO<List<string>>(new List<string> { "a", "b", "c" }, true, "OK", 1);
            Assert.Equal(3, lista.Procesados);
            Assert.True(lista.Ok);

            // Copying from a plain ResultVO keeps its Procesados of 2 and gives a non-null Value,
            // even though Dato holds an int.
            var copia = new ResultVO<List<string>>(new ResultVO(true, "x", 2) { Dato = 5 });
            Assert.NotNull(copia.Value);
            Assert.Equal(2, copia.Procesados);
        }

        [Fact]
        public void EstadoEnLetras_SigueAlEstadoYSusAlias()
        {
            // A new record reads Documentado; the alias Incidencia_Rechazado reads Inc.rechazado,
            // and a value outside the enum gives an empty string.
            var d = new DistribucionVO();
            Assert.Equal("Documentado", d.EstadoEnLetras);
            d.Estado = EstadoPropioEn.COMPLETADO;
            Assert.Equal("Entregado", d.EstadoEnLetras);
            d.Estado = EstadoPropioEn.Incidencia_Rechazado;
            Assert.Equal("Inc.rechazado", d.EstadoEnLetras);
            d.Estado = (EstadoPropioEn)999;
            Assert.Equal(string.Empty, d.EstadoEnLetras);
            d.Transito = DistribucionTipoEn.Recogida;
            Assert.Equal("Solic. Recog./Recog.", d.TransiteEnLetras);
        }
    }
}
