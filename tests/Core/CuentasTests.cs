using Core.BL;
using Xunit;

namespace Tests.Core
{
    [Collection("Core")]
    public class CuentasTests
    {
        readonly BaseDatos bd;
        public CuentasTests(BaseDatos bd) { this.bd = bd; }

        [Fact]
        public void ActivaCuentaYAutentifica()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            Assert.Equal(statusLogin.AccesoCorrecto, f.AutentificaLogin(c.Usuario, c.Password));
            Assert.Equal(statusLogin.LoginIncorrecto, f.AutentificaLogin(c.Usuario, "otra"));
        }
    }
}
