using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Threading;
using Core.BL;
using Core.DAL;
using Xunit;

namespace Tests.Core
{
    /// <summary>
    /// The portal database behind the SQL Server stand-in, started by scripts/test.sh
    /// (scripts/database.sh writes the connection strings to .work/connection.env).
    /// </summary>
    public sealed class BaseDatos
    {
        static int contador = Environment.TickCount & 0xFFFF;

        public string Conexion { get; } = Environment.GetEnvironmentVariable("CORE_CONNECTION");
        public string ConexionSAT { get; } = Environment.GetEnvironmentVariable("CORE_SAT_CONNECTION");

        public Facade NuevaFacade()
        {
            Assert.False(string.IsNullOrEmpty(Conexion), "CORE_CONNECTION is not set: run the tests through scripts/test.sh");
            return new Facade(Conexion);
        }

        /// <summary>A property of a row that the library returns as an anonymous or non-generic object.</summary>
        public static object Campo(object fila, string nombre) => fila.GetType().GetProperty(nombre).GetValue(fila);

        /// <summary>Compiles a small DLL that a caller hands to the library (report designs, addenda plug-ins).</summary>
        public static void Compila(string dll, string fuente, params string[] referencias)
        {
            var r = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(new CompilerParameters(referencias, dll), fuente);
            Assert.False(r.Errors.HasErrors, string.Join("\n", r.Errors.Cast<CompilerError>()));
        }

        /// <summary>A fresh RFC of a company (12 characters) so that tests never share rows.</summary>
        public static string NuevoRfc()
        {
            int n = Interlocked.Increment(ref contador);
            return "TST" + DateTime.Now.ToString("yyMMdd").Substring(0, 2) + (n % 10000).ToString("0000") + "A" + (char)('A' + n % 26) + (n % 10);
        }

        /// <summary>
        /// Signs up and activates an account the way the portal does (J34): a package in the
        /// catalogue, the pre-registration and the activation, which creates the company, branch 1,
        /// the administrator user and its password, stamps and series.
        /// </summary>
        public Cuenta NuevaCuenta(Facade facade, int timbres = 50)
        {
            var c = new Cuenta { Rfc = NuevoRfc() };
            c.Usuario = "u" + c.Rfc.ToLower();
            c.Password = "Secreta.1";
            c.Paquete = "P" + c.Rfc.Substring(3);
            Assert.True(facade.InsertaPaquete(new CatPaquete { IDPaquete = c.Paquete, Descripcion = "Paquete " + timbres, Distribuidor = "", EsPremium = false, NumTimbres = timbres, PrecioPaquete = timbres * 2m, PrecioTimbre = 2m, FechaModificacion = DateTime.Now }));
            Assert.True(facade.InsertaPreRegistro(c.Rfc, "Empresa " + c.Rfc, c.Usuario, c.Paquete, c.Usuario + "@example.com", c.Password, "Zalrolor"));
            Assert.True(facade.ActivaUsuario(c.Rfc, "Empresa " + c.Rfc, c.Usuario, c.Paquete, c.Usuario + "@example.com", c.Password, "Zalrolor"));
            return c;
        }
    }

    public class Cuenta
    {
        public string Rfc, Usuario, Password, Paquete;
        public short Sucursal = 1;
    }

    [CollectionDefinition("Core")]
    public class ColeccionCore : ICollectionFixture<BaseDatos> { }
}
