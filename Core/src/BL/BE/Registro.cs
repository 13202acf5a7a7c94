/*
 * Business-layer gate for registration data. The Existe* methods query tables on the caller's
 * FenixDataClassesDataContext directly and answer true or false. The other methods hand their
 * arguments unchanged to DAL.DE.Registro. Every method wraps its work in the same catch block:
 * BusinessLogicExceptionHandler decides whether the exception is rethrown, and if it is not, the
 * method returns false or null. No state is kept between calls, so the caller owns the data
 * context and any commit or disposal of it.
 */
using System;
using System.Linq;
using Core.DAL;
using Core.Common.ExceptionHandlers;
using System.Xml.Linq;

namespace Core.BL.BE
{
    class Registro
    {
        #region Métodos de Acceso a Datos
        /// <summary>
        /// True only when some Empresas row has this RFC and EsUsuario is exactly true. A matching
        /// company whose EsUsuario is false (or null, if the column is nullable) gives false.
        /// </summary>
        internal static bool ExisteRFC(string rfc, FenixDataClassesDataContext contextoBD)
        {
            try
            {
                if (contextoBD.Empresas.Any(r => r.RFC == rfc && r.EsUsuario == true))
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                // HandleException gets the caught exception by ref and returns whether it must
                // propagate. When it returns false, the error is absorbed here and the method
                // falls through to its default result.
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    // A bare throw rethrows the exception originally caught, with its stack trace.
                    // Anything the handler assigns to ex through the ref parameter is not what
                    // gets thrown.
                    throw;
                }

                // A handled failure also returns false, so callers cannot tell "no such RFC" apart
                // from a query error the handler absorbed.
                return false;
            }
        }

        /// <summary>
        /// Matches Username in Usuarios exactly as the LINQ provider compares strings. It runs the
        /// same query as ExisteUsuario.
        /// </summary>
        internal static bool ExisteUsuarioSistema(string usuario, FenixDataClassesDataContext contextoBD)
        {
            try
            {
                if (contextoBD.Usuarios.Any(u => u.Username == usuario))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return false;
            }
        }

        /// <summary>
        /// Same check as ExisteUsuarioSistema, but against the UsuariosConsultas table.
        /// </summary>
        internal static bool ExisteUsuarioConsultaSistema(string usuario, FenixDataClassesDataContext contextoBD)
        {
            try
            {
                if (contextoBD.UsuariosConsultas.Any(u => u.Username == usuario))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return false;
            }
        }

        /// <summary>
        /// Looks in Distribuidores, whose login column is Usuario rather than Username.
        /// </summary>
        internal static bool ExisteUsuarioDistribuidor(string usuario, FenixDataClassesDataContext contextoBD)
        {
            try
            {
                if (contextoBD.Distribuidores.Any(u => u.Usuario == usuario))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return false;
            }
        }

        internal static bool ExisteUsuario(string usuario, FenixDataClassesDataContext contextoBD)
        {
            try
            {
                if (contextoBD.Usuarios.Any(u => u.Username == usuario))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return false;
            }
        }

        /// <summary>
        /// A name counts as taken if it is in Usuarios or in Registros. Because || short-circuits,
        /// Registros is only queried when Usuarios has no match. For example, a name found only in
        /// Registros costs two queries and returns true.
        /// </summary>
        internal static bool ExisteUsuarioRegistro(string usuario, FenixDataClassesDataContext contextoBD)
        {
            try
            {
                if (contextoBD.Usuarios.Any(u => u.Username == usuario) || contextoBD.Registros.Any(u => u.Usuario == usuario))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return false;
            }
        }

        /// <summary>
        /// Passes the RFC and contact XML unchanged to the data layer and returns its result. A
        /// handled exception returns false.
        /// </summary>
        internal static bool ActualizaCorreoRegistrado(string rfc, XElement contacto, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Registro.ActualizaCorreoRegistrado(rfc, contacto, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns the data-layer record for the RFC, or null after a handled exception.
        /// </summary>
        internal static DAL.Registro ObtenRegistro(string rfc, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Registro.ObtenRegistro(rfc, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// All arguments, including the already-encrypted password, are forwarded as given. Nothing
        /// is validated or transformed at this layer.
        /// </summary>
        internal static bool ActivaUsuario(string rfc, string razonSocial, string nombreUsuario, string paquete, string correo, string contrasenaEncriptada, string pac, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Registro.ActivaUsuario(rfc, razonSocial, nombreUsuario, paquete, correo, contrasenaEncriptada, pac, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return false;
            }
        }

        /// <summary>
        /// Forwards the movement data to the data layer. A handled exception yields false rather
        /// than an error.
        /// </summary>
        internal static bool InsertaMovimiento(string rfc, string razonSocial, string Correo, int numTimbres, bool movimiento, bool Estatus, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Registro.InsertaMovimiento(rfc, razonSocial, Correo, numTimbres, movimiento, Estatus, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return false;
            }
        }
        #endregion Métodos de Acceso a Datos
    }

}
