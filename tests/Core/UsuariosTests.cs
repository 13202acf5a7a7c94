/*
 * Checks the user and permission services that the business facade offers, against a real database
 * reached through the shared BaseDatos fixture. Each test gets a new facade and, usually, a new
 * account with its own RFC, so rows from one test do not show up in another's assertions. Some
 * steps skip the facade and write straight through the LINQ to SQL context to set up roles or
 * back-date a login. Reads that must not see the facade's cached entities go through Clean or a
 * second facade.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Core.BL;
using Core.DAL;
using Xunit;

namespace Tests.Core
{
    /// <summary>J01 data session, J41 login and permissions, J42 users and roles, J43 console log, J44 update scripts.</summary>
    [Collection("Core")]
    public class UsuariosTests
    {
        readonly BaseDatos bd;
        public UsuariosTests(BaseDatos bd) { this.bd = bd; }

        /// <summary>
        /// Reads the string property named campo from each row by reflection, so it works on rows
        /// of any type; a missing property fails with a NullReferenceException.
        /// </summary>
        static string[] Nombres(IEnumerable filas, string campo) =>
            filas.Cast<object>().Select(f => (string)f.GetType().GetProperty(campo).GetValue(f)).ToArray();

        /// <summary>
        /// Writes the role row directly, so one role id can exist for several RFCs; the {0}
        /// placeholders are sent as command parameters.
        /// </summary>
        void InsertaRol(string rol, string rfc, string permisos)
        {
            using (var db = new FenixDataClassesDataContext(bd.Conexion))
                db.ExecuteCommand("INSERT INTO Roles (IDRol, RFC, Permisos) VALUES ({0}, {1}, {2})", rol, rfc, permisos);
        }

        /// <summary>
        /// Single fails unless exactly one password row matches, and SubmitChanges writes the
        /// back-dated login date at once.
        /// </summary>
        void CambiaFechaIngreso(string usuario, DateTime fecha)
        {
            using (var db = new FenixDataClassesDataContext(bd.Conexion))
            {
                db.UsuarioPasswords.Single(p => p.Username == usuario).FechaIngreso = fecha;
                db.SubmitChanges();
            }
        }

        [Fact]
        public void J01_LimpiaYCierraLaSesion()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            var u = f.ObtenUsuario(c.Usuario);
            u.Nombre = "Sin guardar";
            // Within one facade, the same user is returned as the same object, so an unsaved
            // change is visible until Clean drops the cache.
            Assert.Same(u, f.ObtenUsuario(c.Usuario));
            f.Clean();
            var nuevo = f.ObtenUsuario(c.Usuario);
            Assert.NotSame(u, nuevo);
            Assert.NotEqual("Sin guardar", nuevo.Nombre);
            f.Dispose();
            // After Dispose, any further read on that facade fails.
            Assert.ThrowsAny<Exception>(() => f.ObtenUsuario(c.Usuario));
        }

        [Fact]
        public void J41_IngresaYLeePermisos()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            InsertaRol("SPRADMIN", c.Rfc, "<Permisos><Recurso TipoRecurso=\"1\" Pantalla=\"Facturas\">Facturas</Recurso>" +
                "<Recurso TipoRecurso=\"2\" Pantalla=\"Facturas\">btnTimbrar</Recurso><Recurso TipoRecurso=\"2\" Pantalla=\"Clientes\">btnBorrar</Recurso></Permisos>");
            // Same role id under another RFC, so the permission checks below show that only the
            // logged-in account's RFC is used.
            InsertaRol("SPRADMIN", BaseDatos.NuevoRfc(), "<Permisos><Recurso TipoRecurso=\"2\" Pantalla=\"Facturas\">btnAjeno</Recurso></Permisos>");

            string xml = f.AutentificaUsuario(c.Usuario, c.Password);
            Assert.Contains("<RFC>" + c.Rfc + "</RFC>", xml);
            // Type 2 resources are buttons per screen: Facturas yields only btnTimbrar, and
            // btnAjeno from the other RFC is left out.
            Assert.Equal(new[] { "btnTimbrar" }, f.TienePermisosControl(xml, "Facturas"));
            Assert.Empty(f.TienePermisosControl(xml, "Productos"));
            // Type 1 resources are screens; Clientes has only a button entry, so it is not
            // granted.
            Assert.True(f.TienePermiso(xml, "1", "Facturas"));
            Assert.False(f.TienePermiso(xml, "1", "Clientes"));
            Assert.ThrowsAny<System.Xml.XmlException>(() => f.TienePermiso("no es xml", "1", "Facturas"));
            Assert.Null(f.AutentificaUsuario(c.Usuario, "otra"));

            var su = f.CargaDatosSucursalUsuario(c.Rfc, c.Usuario);
            // A new account belongs to branch 1 with the role SPRADMIN.
            Assert.Equal(new object[] { (short)1, "SPRADMIN" }, new object[] { su.IDSucursal, su.IDRol });
            f.RegistraMovimiento(new MovimientosUsuario { Username = c.Usuario, Descripcion = "Ingreso", Fecha = DateTime.Now });
            using (var db = new FenixDataClassesDataContext(bd.Conexion))
                Assert.Equal("Ingreso", db.MovimientosUsuarios.Single(m => m.Username == c.Usuario).Descripcion);
        }

        [Fact]
        public void J41_EstadosDelIngreso()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            Assert.Equal(statusLogin.Inexistente, f.AutentificaLogin("x" + c.Usuario, c.Password));
            // A missing user and a wrong password give different states.
            Assert.Equal(statusLogin.LoginIncorrecto, f.AutentificaLogin(c.Usuario, c.Password + "x"));

            // The true argument blocks the account instead of disabling it.
            Assert.True(f.DesactivaUsuario(c.Usuario, true));
            Assert.Equal(statusLogin.Bloqueado, f.AutentificaLogin(c.Usuario, c.Password));

            Assert.True(f.NuevaContrasena(c.Usuario, "Provisional.1"));
            Assert.Equal(statusLogin.PrimerIngreso, f.AutentificaLogin(c.Usuario, "Provisional.1"));
            // During the first login after a reset, the full login XML is refused until the
            // password changes.
            Assert.Null(f.AutentificaUsuario(c.Usuario, "Provisional.1"));
            // Keeping the provisional password is rejected.
            Assert.False(f.CambiaContrasena(c.Usuario, "Provisional.1"));
            Assert.True(f.CambiaContrasena(c.Usuario, "Nueva.2"));
            Assert.Equal(statusLogin.AccesoCorrecto, f.AutentificaLogin(c.Usuario, "Nueva.2"));

            CambiaFechaIngreso(c.Usuario, DateTime.Now.AddDays(-31));
            // Clean is needed so the facade reads the back-dated row instead of its cached copy.
            f.Clean();
            Assert.Equal(statusLogin.PasswordExpiro, f.AutentificaLogin(c.Usuario, "Nueva.2"));

            Assert.True(f.DesactivaUsuario(c.Usuario));
            Assert.Equal(statusLogin.Deshabilitado, f.AutentificaLogin(c.Usuario, "Nueva.2"));
            // Once disabled, a wrong password gives Error, not LoginIncorrecto.
            Assert.Equal(statusLogin.Error, f.AutentificaLogin(c.Usuario, "Otra.3"));
        }

        [Fact]
        public void J42_AltaYCambiosDeUsuarios()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            string nuevo = "f" + c.Usuario;
            Assert.False(f.ExisteUsuarioSistema(nuevo));
            // A local function builds a new object graph for each call, so the second insert does
            // not reuse entities already attached to the first facade's context.
            Usuario Usuario() => new Usuario
            {
                Username = nuevo, Nombre = "Facturista", Activo = true, FechaModificacion = DateTime.Now,
                UsuarioPassword = new UsuarioPassword { Username = nuevo, Password = "Fact.1", Activo = true, FechaCreacion = DateTime.Now },
                SucursalUsuarios = { new SucursalUsuario { RFC = c.Rfc, IDSucursal = 1, Username = nuevo, IDRol = "FACTURISTA", FechaModificacion = DateTime.Now } }
            };
            Assert.True(f.InsertaUsuario(Usuario()));
            Assert.True(f.ExisteUsuarioSistema(nuevo) && f.ExisteUsuario(nuevo));
            Assert.Equal(statusLogin.AccesoCorrecto, f.AutentificaLogin(nuevo, "Fact.1"));
            // A second insert of the same username fails, even from a new facade.
            Assert.ThrowsAny<Exception>(() => bd.NuevaFacade().InsertaUsuario(Usuario()));

            // With false, only the new user is listed for branch 1; with true, the account's own
            // user is added. Both lists are sorted before comparing because their order is not
            // fixed.
            Assert.Equal(new[] { nuevo }, Nombres(f.ObtieneUsuarios(c.Rfc, 1, false), "USUARIO"));
            Assert.Equal(new[] { nuevo, c.Usuario }.OrderBy(x => x), Nombres(f.ObtieneUsuarios(c.Rfc, 1, true), "USUARIO").OrderBy(x => x));

            // Only the fields set here are asserted below.
            Assert.True(f.ActualizaUsuario(new Usuario { Username = nuevo, Nombre = "Cajero", Activo = false }));
            var u = f.ObtenUsuario(c.Usuario);
            u.Nombre = "Administrador";
            Assert.True(f.ActualizaCuentaUsuario(u));
            var otra = bd.NuevaFacade();
            // A second facade reads from the database, so these values show that both updates were
            // saved.
            Assert.Equal(new object[] { "Cajero", false }, new object[] { otra.ObtenUsuario(nuevo).Nombre, otra.ObtenUsuario(nuevo).Activo });
            Assert.Equal("Administrador", otra.ObtenUsuario(c.Usuario).Nombre);

            // Deactivated before it ever logged in; changing the password does not make it active again.
            Assert.True(f.DesactivaUsuario(nuevo));
            Assert.Equal(statusLogin.Deshabilitado, f.AutentificaLogin(nuevo, "Fact.1"));
            Assert.True(f.CambiaContrasena(nuevo, "Fact.2"));
            Assert.Equal(statusLogin.Deshabilitado, bd.NuevaFacade().AutentificaLogin(nuevo, "Fact.2"));
        }

        [Fact]
        public void J42_UsuariosDeConsultaYRoles()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            string consulta = "q" + c.Usuario;
            Assert.True(f.InsertaUsuarioConsulta(new UsuariosConsulta { Username = consulta, RFC = c.Rfc, Nombre = "Auditor", Password = "Cons.1", Activo = true, FechaModificacion = DateTime.Now }));
            Assert.True(f.ExisteUsuarioConsultaSistema(consulta));
            // Query users are kept apart from system users.
            Assert.False(f.ExisteUsuarioSistema(consulta));
            Assert.Contains("<RFC>" + c.Rfc + "</RFC>", f.AutentificaUsuarioIntegra(consulta, "Cons.1"));
            Assert.Null(f.AutentificaUsuarioIntegra(consulta, "mala"));
            Assert.Equal("Auditor", f.AutenticaUsuarioConsulta(consulta).Nombre);

            Assert.True(f.ActualizaUsuarioConsulta(new UsuariosConsulta { Username = consulta, Nombre = "Contador", Activo = true }));
            Assert.True(f.DesactivaUsuarioConsulta(consulta));
            // A disabled query user is not found and cannot log in.
            Assert.Null(f.AutenticaUsuarioConsulta(consulta));
            Assert.Null(f.AutentificaUsuarioIntegra(consulta, "Cons.1"));
            Assert.Empty(Nombres(f.ObtieneUsuariosConsulta(c.Rfc, false), "USUARIO"));
            Assert.Equal(new[] { consulta }, Nombres(f.ObtieneUsuariosConsulta(c.Rfc, true), "USUARIO"));
            // Unlike a system user, a disabled query user can log in again after a new password.
            Assert.True(f.NuevaContrasenaConsulta(consulta, "Cons.2"));
            Assert.Equal("Contador", bd.NuevaFacade().ObtenUsuarioConsulta(consulta).Nombre);
            Assert.NotNull(f.AutentificaUsuarioIntegra(consulta, "Cons.2"));

            InsertaRol("SPRADMIN", c.Rfc, "<Permisos/>");
            InsertaRol("FACTURISTA", c.Rfc, "<Permisos/>");
            InsertaRol("VENDEDOR", BaseDatos.NuevoRfc(), "<Permisos/>");
            // Roles with a null RFC may appear, but none from another RFC.
            Assert.DoesNotContain(f.ObtieneRoles(c.Rfc, "SPRADMIN"), r => r.RFC != null && r.RFC != c.Rfc);
            // Keeps only this RFC's roles, so null-RFC roles do not change the expected lists.
            string[] Roles(string rol) => f.ObtieneRoles(c.Rfc, rol).Where(r => r.RFC == c.Rfc).Select(r => r.IDRol).OrderBy(r => r).ToArray();
            Assert.Equal(new[] { "FACTURISTA" }, Roles("FACTURISTA"));
            // Asking with SPRADMIN returns both of this RFC's roles; asking with FACTURISTA
            // returns only FACTURISTA.
            Assert.Equal(new[] { "FACTURISTA", "SPRADMIN" }, Roles("SPRADMIN"));
        }

        [Fact]
        public void J43_EscribeLeeYBorraElLog()
        {
            var f = bd.NuevaFacade();
            // A new RFC marks this test's log row among rows from other runs.
            string rfc = BaseDatos.NuevoRfc();
            Assert.True(f.InsertaLogConsola("Proceso " + rfc, 3, 15, "A", rfc, new string('t', 2500)));
            var log = f.ObtieneLogConsola().First(l => l.RFCCP == rfc);
            // A trace of 2500 characters is stored as 1999.
            Assert.Equal(new object[] { "Proceso " + rfc, (byte)3, 15L, "A", rfc, 1999 }, new object[] { log.Descripcion, log.Severidad, log.Folio, log.Serie, log.RFCCP, log.Trace.Length });
            Assert.ThrowsAny<Exception>(() => f.InsertaLogConsola(null, 1));
            f.BorraLogConsola();
            Assert.DoesNotContain(f.ObtieneLogConsola(), l => l.RFCCP == rfc);
        }

        [Fact]
        public void J44_AplicaScriptsDeUnaCarpeta()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            // The trailing slash is needed because paths are built by appending file names, as the
            // error path below shows.
            string ruta = Path.Combine(Path.GetTempPath(), "scripts" + c.Rfc) + "/";
            Directory.CreateDirectory(ruta);
            try
            {
                File.WriteAllText(ruta + "01_nombre.sql", "UPDATE Usuarios SET Nombre = 'Actualizado' WHERE Username = '" + c.Usuario + "'");
                File.WriteAllText(ruta + "acpAsignaPaquete.sql", "UPDATE Usuarios SET Activo = 1 WHERE Username = '" + c.Usuario + "'");

                Assert.True(f.ActualizaBD(bd.Conexion, ruta, out string error), error);
                Assert.Equal("Actualizado", bd.NuevaFacade().ObtenUsuario(c.Usuario).Nombre);
                // A script that runs is moved into the Procesados subfolder.
                Assert.False(File.Exists(ruta + "01_nombre.sql"));
                Assert.True(File.Exists(ruta + "Procesados/01_nombre.sql"));
                // A file with this name is left in place.
                Assert.True(File.Exists(ruta + "acpAsignaPaquete.sql"));

                File.Delete(ruta + "acpAsignaPaquete.sql");
                File.WriteAllText(ruta + "02_mal.sql", "UPDATE TablaQueNoExiste SET x = 1");
                // A failing script makes the call return false, with the failing file's full path
                // as the error.
                Assert.False(f.ActualizaBD(bd.Conexion, ruta, out error));
                Assert.Equal(ruta + "02_mal.sql", error);
            }
            finally { Directory.Delete(ruta, true); }
        }
    }
}
