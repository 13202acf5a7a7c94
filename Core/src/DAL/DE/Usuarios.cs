using System;
using System.Collections;
using System.Data.Linq;
using System.Linq;
using System.Xml.Linq;
using Core.Common.ExceptionHandlers;

namespace Core.DAL.DE
{
    /// <summary>
    /// Usuarios del portal, sus contraseñas y los usuarios de consulta. Las contraseñas se guardan y se comparan
    /// tal como llegan (quien llama las manda ya cifradas, como en AutentificaLogin).
    /// Estados de UsuarioPassword que lee AutentificaLogin: Activo sin FechaIngreso o con FechaIngreso de menos de
    /// 30 dias = acceso; FechaIngreso futura = bloqueado; inactivo sin FechaIngreso = primer ingreso; inactivo con
    /// FechaIngreso = deshabilitado.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class Usuarios
    {
        /// <summary>
        /// Tiempo que queda bloqueado un usuario al desactivar su contraseña de forma provisional
        /// </summary>
        private const int MinutosBloqueo = 30;

        /// <summary>
        /// Obtiene el usuario de consulta si esta activo; quien llama compara la contraseña
        /// </summary>
        public static UsuariosConsulta AutenticaUsuarioConsulta(string username, FenixDataClassesDataContext db)
        {
            try
            {
                return db.UsuariosConsultas.Where(consulta => consulta.Username == username && consulta.Activo).SingleOrDefault();
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        public static void RegistraMovimiento(MovimientosUsuario entMovimiento, FenixDataClassesDataContext db)
        {
            try
            {
                db.MovimientosUsuarios.InsertOnSubmit(entMovimiento);
                db.SubmitChanges();
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
            }
        }

        /// <summary>
        /// El usuario cambia su contraseña: queda activa (salvo si fue deshabilitada) y los 30 dias de vigencia
        /// cuentan desde ahora. Regresa false si la nueva es igual a la actual.
        /// </summary>
        public static bool CambiaContrasena(string username, string nvaContrasena, FenixDataClassesDataContext db)
        {
            try
            {
                UsuarioPassword usuarioPassword = db.UsuarioPasswords.Where(password => password.Username == username).Single();
                if (usuarioPassword.Password.Equals(nvaContrasena))
                    return false;
                usuarioPassword.Password = nvaContrasena;
                // Sin FechaIngreso es un primer ingreso; con ella e inactiva, la contraseña fue deshabilitada.
                usuarioPassword.Activo = usuarioPassword.Activo || usuarioPassword.FechaIngreso == null;
                usuarioPassword.FechaIngreso = DateTime.Now;
                db.Refresh(RefreshMode.KeepCurrentValues, usuarioPassword);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        /// <summary>
        /// Guarda los cambios que el usuario hizo a su cuenta (la entidad viene de ObtenUsuario en el mismo contexto)
        /// </summary>
        public static bool ActualizaCuentaUsuario(Usuario entUsuario, FenixDataClassesDataContext db)
        {
            try
            {
                db.Refresh(RefreshMode.KeepCurrentValues, entUsuario);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        public static Usuario ObtenUsuario(string username, FenixDataClassesDataContext db)
        {
            try
            {
                return db.Usuarios.Where(usuario => usuario.Username == username).SingleOrDefault();
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        public static UsuariosConsulta ObtenUsuarioConsulta(string username, FenixDataClassesDataContext db)
        {
            try
            {
                return db.UsuariosConsultas.Where(consulta => consulta.Username == username).SingleOrDefault();
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        /// <summary>
        /// Usuarios de la empresa. El super administrador ve los de todas las sucursales; los demas solo los de su
        /// sucursal y sin los de rol SPRADMIN (como en Roles.ObtieneRoles).
        /// </summary>
        public static IEnumerable ObtieneUsuarios(string rfc, short idSucursal, bool esSuperAdmin, FenixDataClassesDataContext db)
        {
            try
            {
                var usuarios = (from sucUsuario in db.SucursalUsuarios
                                where sucUsuario.RFC == rfc
                                      && (esSuperAdmin || (sucUsuario.IDSucursal == idSucursal && sucUsuario.IDRol != "SPRADMIN"))
                                orderby sucUsuario.IDSucursal, sucUsuario.Username
                                select new
                                {
                                    USUARIO = sucUsuario.Username,
                                    NOMBRE = sucUsuario.Usuario.Nombre,
                                    ROL = sucUsuario.IDRol,
                                    sucUsuario.IDSucursal,
                                    SUCURSAL = sucUsuario.Sucursale.PrefijoSucursal,
                                    ACTIVO = sucUsuario.Usuario.Activo
                                }).ToList();
                return usuarios;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        /// <summary>
        /// Usuarios de consulta de la empresa; solo el super administrador ve tambien los inactivos.
        /// </summary>
        public static IEnumerable ObtieneUsuariosConsulta(string rfc, bool esSuperAdmin, FenixDataClassesDataContext db)
        {
            try
            {
                var usuarios = (from consulta in db.UsuariosConsultas
                                where consulta.RFC == rfc && (esSuperAdmin || consulta.Activo)
                                orderby consulta.Username
                                select new
                                {
                                    USUARIO = consulta.Username,
                                    NOMBRE = consulta.Nombre,
                                    ACTIVO = consulta.Activo
                                }).ToList();
                return usuarios;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        /// <summary>
        /// Inserta el usuario con lo que trae asociado (su contraseña y sus sucursales)
        /// </summary>
        public static bool InsertaUsuario(Usuario entUsuario, FenixDataClassesDataContext db)
        {
            try
            {
                db.Usuarios.InsertOnSubmit(entUsuario);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        public static bool InsertaUsuarioConsulta(UsuariosConsulta entUsuario, FenixDataClassesDataContext db)
        {
            try
            {
                db.UsuariosConsultas.InsertOnSubmit(entUsuario);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        public static bool ActualizaUsuario(Usuario entUsuario, FenixDataClassesDataContext db)
        {
            try
            {
                Usuario usuario = db.Usuarios.Where(usuarios => usuarios.Username == entUsuario.Username).Single();
                usuario.Nombre = entUsuario.Nombre;
                usuario.Activo = entUsuario.Activo;
                usuario.Contacto = entUsuario.Contacto;
                usuario.FechaModificacion = DateTime.Now;
                db.Refresh(RefreshMode.KeepCurrentValues, usuario);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        public static bool ActualizaUsuarioConsulta(UsuariosConsulta entUsuario, FenixDataClassesDataContext db)
        {
            try
            {
                UsuariosConsulta consulta = db.UsuariosConsultas.Where(consultas => consultas.Username == entUsuario.Username).Single();
                consulta.Nombre = entUsuario.Nombre;
                consulta.Activo = entUsuario.Activo;
                consulta.FechaModificacion = DateTime.Now;
                db.Refresh(RefreshMode.KeepCurrentValues, consulta);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        /// <summary>
        /// La contraseña del usuario, o null si no tiene
        /// </summary>
        public static UsuarioPassword DatosLogin(string username, FenixDataClassesDataContext db)
        {
            try
            {
                return db.UsuarioPasswords.Where(password => password.Username == username).SingleOrDefault();
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        /// <summary>
        /// Asigna una contraseña provisional: queda inactiva y sin FechaIngreso, de modo que el siguiente
        /// ingreso es un primer ingreso y el usuario debe cambiarla (CambiaContrasena).
        /// </summary>
        public static bool NuevaContrasena(string username, string password, FenixDataClassesDataContext db)
        {
            try
            {
                UsuarioPassword usuarioPassword = db.UsuarioPasswords.Where(passwords => passwords.Username == username).SingleOrDefault();
                if (usuarioPassword == null)
                {
                    usuarioPassword = new UsuarioPassword();
                    usuarioPassword.Username = username;
                    db.UsuarioPasswords.InsertOnSubmit(usuarioPassword);
                }
                usuarioPassword.Password = password;
                usuarioPassword.Activo = false;
                usuarioPassword.FechaIngreso = null;
                usuarioPassword.FechaCreacion = DateTime.Now;
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        public static bool NuevaContrasenaConsulta(string username, string password, FenixDataClassesDataContext db)
        {
            try
            {
                UsuariosConsulta consulta = db.UsuariosConsultas.Where(consultas => consultas.Username == username).Single();
                consulta.Password = password;
                consulta.Activo = true;
                consulta.FechaModificacion = DateTime.Now;
                db.Refresh(RefreshMode.KeepCurrentValues, consulta);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        /// <summary>
        /// provisional: bloquea al usuario MinutosBloqueo minutos (FechaIngreso futura); si no, deshabilita su contraseña
        /// y le da FechaIngreso si nunca ingresó, para que su ingreso sea Deshabilitado y no PrimerIngreso.
        /// </summary>
        public static bool DesactivaPasswordUsuario(string username, bool provisional, FenixDataClassesDataContext db)
        {
            try
            {
                UsuarioPassword usuarioPassword = db.UsuarioPasswords.Where(password => password.Username == username).Single();
                if (provisional)
                    usuarioPassword.FechaIngreso = DateTime.Now.AddMinutes(MinutosBloqueo);
                else
                {
                    usuarioPassword.Activo = false;
                    usuarioPassword.FechaIngreso = usuarioPassword.FechaIngreso ?? DateTime.Now;
                }
                db.Refresh(RefreshMode.KeepCurrentValues, usuarioPassword);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        public static bool DesactivaPasswordUsuario(string username, FenixDataClassesDataContext db)
        {
            return DesactivaPasswordUsuario(username, false, db);
        }

        public static bool DesactivaPasswordUsuarioConsulta(string username, FenixDataClassesDataContext db)
        {
            try
            {
                UsuariosConsulta consulta = db.UsuariosConsultas.Where(consultas => consultas.Username == username).Single();
                consulta.Activo = false;
                consulta.FechaModificacion = DateTime.Now;
                db.Refresh(RefreshMode.KeepCurrentValues, consulta);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        /// <summary>
        /// Datos de la sesion del usuario en XML: Root/DatosCliente con su empresa, sucursal y rol, y en Permisos los
        /// Recurso del rol (TipoRecurso, Pantalla). Regresa null si el usuario o la contraseña no son validos o la
        /// contraseña no esta activa.
        /// </summary>
        public static string TraeXMLDatosCliente(string usuario, string contrasena, FenixDataClassesDataContext db)
        {
            try
            {
                UsuarioPassword usuarioPassword = db.UsuarioPasswords.Where(password => password.Username == usuario).SingleOrDefault();
                if (usuarioPassword == null || !usuarioPassword.Activo || !usuarioPassword.Password.Equals(contrasena))
                    return null;
                Core.DAL.SucursalUsuario sucUsuario = db.SucursalUsuarios.Where(sucUsuarios => sucUsuarios.Username == usuario)
                                                                         .OrderBy(sucUsuarios => sucUsuarios.IDSucursal).First();
                // Roles with a null RFC are global, as in Roles.ObtieneRoles.
                Role rol = db.Roles.Where(role => role.IDRol == sucUsuario.IDRol && (role.RFC == null || role.RFC == sucUsuario.RFC)).FirstOrDefault();
                XElement datos = new XElement("Root",
                    new XElement("DatosCliente",
                        new XElement("RFC", sucUsuario.RFC),
                        new XElement("IDSucursal", sucUsuario.IDSucursal),
                        new XElement("PrefijoSucursal", sucUsuario.Sucursale.PrefijoSucursal),
                        new XElement("Usuario", usuario),
                        new XElement("Nombre", usuarioPassword.Usuario.Nombre),
                        new XElement("IDRol", sucUsuario.IDRol),
                        new XElement("Permisos", rol == null || rol.Permisos == null ? null : rol.Permisos.Elements("Recurso"))));
                return datos.ToString();
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        /// <summary>
        /// Datos de la sesion de un usuario de consulta (el sistema integra solo consulta), en la misma forma que
        /// TraeXMLDatosCliente y sin permisos. Regresa null si el usuario o la contraseña no son validos o esta inactivo.
        /// </summary>
        public static string TraeXMLDatosClienteIntegra(string usuario, string contrasena, FenixDataClassesDataContext db)
        {
            try
            {
                UsuariosConsulta consulta = db.UsuariosConsultas.Where(consultas => consultas.Username == usuario).SingleOrDefault();
                if (consulta == null || !consulta.Activo || !consulta.Password.Equals(contrasena))
                    return null;
                XElement datos = new XElement("Root",
                    new XElement("DatosCliente",
                        new XElement("RFC", consulta.RFC),
                        new XElement("Usuario", usuario),
                        new XElement("Nombre", consulta.Nombre),
                        new XElement("Permisos")));
                return datos.ToString();
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }
    }
}
