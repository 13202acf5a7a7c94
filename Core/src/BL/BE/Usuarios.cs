/*
 * Manages two kinds of accounts, Usuario and UsuariosConsulta, and authenticates clients by
 * returning XML. Most methods forward straight to Core.DAL.DE.Usuarios with the caller's
 * FenixDataClassesDataContext. AutentificaLogin instead reads the stored login data and decides a
 * statusLogin from password match, the Activo flag and FechaIngreso. The login, deactivation,
 * permission and client-authentication methods pass any exception to
 * BusinessLogicExceptionHandler.HandleException and either rethrow it or return a fallback of
 * Error, false or null. TienePermiso works only on a permissions XML string the caller already
 * holds, without touching the database.
 */
using System;
using System.Linq;
using System.Collections;
using System.Xml.Linq;

using Core.Common.ExceptionHandlers;
using Core.DAL;
using DET = Core.DAL.DE;

using NlogLib = Core.Common.Log.Logging;
using Core.Common;

namespace Core.BL.BE
{
    /// <summary>
    /// Holds no state; every method is static and the db context passed in belongs to the caller.
    /// </summary>
    internal class Usuarios
    {
        /// <summary>
        /// Permite autenticar a un usuario de tipo consulta y regresa los parametros del usuario y sus permisos en xml
        /// Los statis pueden ser de usuario bloqueado, por inexistente, por password incorrecto, por inactivo
        /// o por correcto, en cuyo caso si regresa los permisos en fromato xml
        /// </summary>
        internal static UsuariosConsulta AutenticaUsuarioConsulta(string username, FenixDataClassesDataContext db)
        {
            // Only the username is passed on; the result is whatever
            // DET.Usuarios.AutenticaUsuarioConsulta returns.
            return DET.Usuarios.AutenticaUsuarioConsulta(username, db);
        }

        internal static void RegistraMovimiento(MovimientosUsuario entMovimiento, FenixDataClassesDataContext db)
        {
            DET.Usuarios.RegistraMovimiento(entMovimiento, db);
        }

        /// <summary>
        /// nvaContrasena is forwarded as given to DET.Usuarios.CambiaContrasena.
        /// </summary>
        internal static bool CambiaContrasena(string username, String nvaContrasena, FenixDataClassesDataContext db)
        {
            return DET.Usuarios.CambiaContrasena(username, nvaContrasena, db);
        }

        internal static bool ActualizaCuentaUsuario(Usuario entUsuario, FenixDataClassesDataContext db)
        {
            return DET.Usuarios.ActualizaCuentaUsuario(entUsuario, db);
        }

        internal static Usuario ObtenUsuario(string username, FenixDataClassesDataContext db)
        {
            return DET.Usuarios.ObtenUsuario(username, db);
        }

        internal static UsuariosConsulta ObtenUsuarioConsulta(string username, FenixDataClassesDataContext db)
        {
            return DET.Usuarios.ObtenUsuarioConsulta(username, db);
        }

        /// <summary>
        /// esSuperAdmin is only forwarded; how it affects the list is decided in
        /// DET.Usuarios.ObtieneUsuarios.
        /// </summary>
        internal static IEnumerable ObtieneUsuarios(string rfc, short idSucursal,
                                                 bool esSuperAdmin, FenixDataClassesDataContext db)
        {
            return DET.Usuarios.ObtieneUsuarios(rfc, idSucursal, esSuperAdmin, db);
        }

        internal static IEnumerable ObtieneUsuariosConsulta(string rfc, bool esSuperAdmin, FenixDataClassesDataContext db)
        {
            return DET.Usuarios.ObtieneUsuariosConsulta(rfc, esSuperAdmin, db);
        }

        internal static bool InsertaUsuario(Usuario entUsuario, FenixDataClassesDataContext db)
        {
            return DET.Usuarios.InsertaUsuario(entUsuario, db);
        }

        internal static bool InsertaUsuarioConsulta(UsuariosConsulta entUsuario, FenixDataClassesDataContext db)
        {
            return DET.Usuarios.InsertaUsuarioConsulta(entUsuario, db);
        }

        internal static bool ActualizaUsuario(Usuario entUsuario, FenixDataClassesDataContext db)
        {
            return DET.Usuarios.ActualizaUsuario(entUsuario, db);
        }

        internal static bool ActualizaUsuarioConsulta(UsuariosConsulta entUsuario,
                                                  FenixDataClassesDataContext db)
        {
            return DET.Usuarios.ActualizaUsuarioConsulta(entUsuario, db);
        }

        /// <summary>
        /// Comprueba Login comparando el password con los datos del usuario en la base
        /// </summary>
        internal static statusLogin AutentificaLogin(string username, string password, FenixDataClassesDataContext db)
        {
            // Every outcome, a missing user included, comes back as a statusLogin value; only an
            // exception the handler marks for rethrow leaves this method.
            try 
            {
                UsuarioPassword oUsuario=new UsuarioPassword();
                // DatosLogin supplies the stored Password, Activo and FechaIngreso; a null result
                // means no such username and yields Inexistente.
                oUsuario = DET.Usuarios.DatosLogin(username,  db);
                if (oUsuario != null)
                {
                    // si password y activo, correcto
                    if (oUsuario.Password.Equals(password) && oUsuario.Activo == true)
                       {
                           // With a matching password and an active account, FechaIngreso decides:
                           // null passes at once; otherwise it must be no more than 30 days old
                           // and not in the future. Example: FechaIngreso 31 days ago plus 30 days
                           // is one day in the past, so PasswordExpiro; 10 days ago passes both
                           // checks and gives AccesoCorrecto.
                           if (oUsuario.FechaIngreso == null)
                           {
                               return statusLogin.AccesoCorrecto;
                           } 
                           else if (oUsuario.FechaIngreso.Value.AddDays(30) < DateTime.Now)
                               return statusLogin.PasswordExpiro;
                           else if (oUsuario.FechaIngreso.Value > DateTime.Now) // en este caso el usuario no caduco, pero fue invalidado temporalmente
                               return statusLogin.Bloqueado;
                           else
                               return statusLogin.AccesoCorrecto;
                       }
                       else
                        if (oUsuario.Password != password && oUsuario.Activo) {
                           // Reached for an active account with a different password. The branches
                           // below handle a matching password on an inactive account, split by
                           // FechaIngreso into PrimerIngreso when null and Deshabilitado when set;
                           // a wrong password on an inactive account falls through to Error.
                           return statusLogin.LoginIncorrecto;
                        }
                        else if (oUsuario.Password.Equals(password) && oUsuario.Activo == false && oUsuario.FechaIngreso == null)
                           // el acceso es incorrecto por que no tiene permisos todavia, no genera bloqueo
                           return statusLogin.PrimerIngreso;
                        else if (oUsuario.Password.Equals(password) && oUsuario.Activo == false && oUsuario.FechaIngreso != null)
                           return statusLogin.Deshabilitado;
                       else
                           return statusLogin.Error;
                }
                else
                {
                    // regresa status en caso de usuario inexistente                   
                    return statusLogin.Inexistente;
                }
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                // HandleException gets the exception by ref and returns whether to rethrow; throw;
                // rethrows the caught exception with its stack, and otherwise the login is
                // reported as Error.
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                else { return statusLogin.Error; }
            }
        }

        /// <summary>
        /// NuevaContrasena and NuevaContrasenaConsulta are public but the class is internal, so
        /// like the rest they are reachable only within the assembly.
        /// </summary>
        public static bool NuevaContrasena(string username, string password, FenixDataClassesDataContext db)
        {
            return DET.Usuarios.NuevaContrasena(username, password, db);
        }
        public static bool NuevaContrasenaConsulta(string username, string password, FenixDataClassesDataContext db)
        {
            return DET.Usuarios.NuevaContrasenaConsulta(username, password, db);
        }
        /// <summary>
        /// The provisional flag goes to DesactivaPasswordUsuario; the overload below calls its
        /// two-argument form instead. An exception the handler does not mark for rethrow becomes
        /// false, the same value a failed deactivation can return.
        /// </summary>
        internal static bool DesactivaUsuario(string username, Boolean provisional, FenixDataClassesDataContext db)
        {
            try
            {
                return DET.Usuarios.DesactivaPasswordUsuario(username, provisional, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                else { return false; }
            }
        }

        internal static bool DesactivaUsuario(string username, FenixDataClassesDataContext db)
        {
            try
            {
                return DET.Usuarios.DesactivaPasswordUsuario(username, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                else { return false; }
            }
        }

        /// <summary>
        /// Same wrapper pattern for UsuariosConsulta accounts, through
        /// DesactivaPasswordUsuarioConsulta.
        /// </summary>
        internal static bool DesactivaUsuarioConsulta(string username, FenixDataClassesDataContext db)
        {
            try
            {
                return DET.Usuarios.DesactivaPasswordUsuarioConsulta(username, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                else { return false; }
            }
        }

        internal static bool TienePermiso(string xmlString, string tipo, string valor)
        {
            try
            {
                // Example: with tipo "Pagina" and valor "Inicio", any element <Recurso
                // TipoRecurso="Pagina">Inicio</Recurso> in the document makes the result true.
                // Both comparisons are exact and case-sensitive, and x.Value joins all text inside
                // the element. Malformed XML, or a Recurso without TipoRecurso reached before a
                // match, throws and ends in the catch, which returns false unless the handler asks
                // to rethrow.
                var xml = XDocument.Parse(xmlString);
                bool tiene = xml.Descendants("Recurso").Where( x => x.Attribute("TipoRecurso").Value == tipo && x.Value == valor ).Any();
               
                return tiene;
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                else { return false; }
            }
        }
        /// <summary>
        /// Returns the XML string from TraeXMLDatosCliente for the given credentials, or null when
        /// the handler swallows an exception; AutentificaClienteIntegra does the same through
        /// TraeXMLDatosClienteIntegra.
        /// </summary>
        public static string AutentificaCliente(string usuario, string contrasena, FenixDataClassesDataContext db)
        {
            try
            {
                return DET.Usuarios.TraeXMLDatosCliente(usuario, contrasena, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                else { return null; }
            }
        }
        public static string AutentificaClienteIntegra(string usuario , string contrasena, FenixDataClassesDataContext db)
        {
            try
            {
                return DET.Usuarios.TraeXMLDatosClienteIntegra(usuario, contrasena, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                else { return null; }
            }
        }
    }
}
