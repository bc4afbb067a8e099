using Xunit;

namespace FactApp2.Tests
{
    /// <summary>Configuration, the start-up check and the login (jobs A1-A6).</summary>
    public class InicioTests : IClassFixture<Servidor>
    {
        readonly Servidor S;
        public InicioTests(Servidor s) { S = s; }

        [Fact]
        public void Entrar_ComoMensajero_LlegaAlMenuPrincipal()
        {
            var t = new Sesion();
            var p = t.Entrar(S.Url, "mensajero", "1234");
            Assert.Contains("Usuario:", p);
        }
    }
}
