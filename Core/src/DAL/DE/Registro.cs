/*
 * Turns a pre-registered RFC into an active account and keeps the company's contact data and
 * purchase history up to date. ActivaUsuario builds a company, package, stamp balance, purchase
 * record, main branch, user, password and branch–user link in memory. It removes the
 * pre-registration row and marks any distributor link active, then saves everything with one
 * SubmitChanges call. Every method works on the DataContext passed in by the caller. Failures come
 * back as false or null rather than as exceptions, except where DataAccessExceptionHandler asks
 * ActualizaCorreoRegistrado to rethrow.
 */
using System;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Core.Common.ExceptionHandlers;



namespace Core.DAL.DE
{
    #region Registro
    [ComVisible(true)]
    public class Registro
    {
        /// <summary>
        /// Replaces the whole Contacto XML of the company with the given RFC. Single throws when no
        /// company or more than one company has that RFC, and that case ends in the catch.
        /// </summary>
        public static Boolean ActualizaCorreoRegistrado(String rfc, XElement contacto, FenixDataClassesDataContext db)
        {
            try
            {
                var emp = new Core.DAL.Empresa();
                emp = db.Empresas.Where(empresa => empresa.RFC == rfc).Single();
                emp.Contacto = contacto;
                // KeepCurrentValues reloads the row from the database but keeps the new Contacto,
                // so SubmitChanges writes it against current data.
                db.Refresh(RefreshMode.KeepCurrentValues, emp);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                // The handler decides whether the exception propagates; when it does not, the
                // caller only sees false.
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        /// <summary>
        /// Obtiene el registro en la tabla de pre-registro
        /// </summary>
        /// <param name="rfc">Rfc a consultar</param>
        /// <param name="db">Base de datos con la que se realizarán las operaciones</param>
        public static Core.DAL.Registro ObtenRegistro(String rfc, FenixDataClassesDataContext db)
        {
            try
            {
                // First throws when no row matches, and the catch below turns that into null. A
                // null result therefore means either "not registered" or "query failed".
                Core.DAL.Registro reg = db.Registros.First(r => r.RFC == rfc);
                return reg;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Activa el usuario creado por el PAC en el registro
        /// </summary>
        /// <param name="rfc">Rfc a activar</param>
        /// <param name="db">Base de datos con la que se realizarán las operaciones</param>
        public static Boolean ActivaUsuario(String rfc, String razonSocial, String nombreUsuario, String paquete, String correo, String contrasenaEncriptada, String pac, FenixDataClassesDataContext db)
        {
            try
            {
                UsuarioPassword upass = new UsuarioPassword();
                Sucursale sucursal = new Sucursale();
                Usuario usuario = new Usuario();
                Core.DAL.ConfigurationSite ent = new Core.DAL.ConfigurationSite();
                Core.DAL.SucursalUsuario su = new Core.DAL.SucursalUsuario();
                EmpresaPaquete ep = new EmpresaPaquete();
                EmpresaTimbre et = new EmpresaTimbre();
                HistoricoCompraTimbre hct = new HistoricoCompraTimbre();
                EmpresaSery es = new EmpresaSery();



                // SingleOrDefault gives null for an RFC with no company yet, which selects the
                // creation branch below. It throws if the RFC is duplicated, and that returns
                // false.
                Core.DAL.Empresa emp = (from e in db.Empresas where e.RFC == rfc select e).SingleOrDefault();

                // A new company stores the RFC upper-cased, while an existing one keeps its stored
                // RFC and only gets its name, PAC and user flag updated.
                if (emp == null)
                {
                    #region Empresa
                    emp = new Core.DAL.Empresa();
                    emp.RazonSocial = razonSocial;
                    emp.RFC = rfc.ToUpper();
                    emp.EsUsuario = true;
                    emp.PAC = pac;
                    emp.FechaModificacion = DateTime.Now;
                    #endregion
                }
                else
                {
                    emp.EsUsuario = true;
                    emp.RazonSocial = razonSocial;
                    emp.PAC = pac;
                }
                #region Site
                ent.IDTema = 12;
                ent.FechaModificacion = DateTime.Now;
                #endregion

                #region EmpresaPaquete
                ep.RFC = rfc.ToUpper();
                ep.IDPaquete = paquete;
                ep.FechaModificacion = DateTime.Now;
                ep.Empresa = emp;
                #endregion

                #region EmpresaTimbre
                et.RFC = rfc;
                // If the package code is not in CatPaquetes, SingleOrDefault yields the column
                // type's default instead of failing. The same lookup feeds the purchase history at
                // 431.
                et.TimbresDisponibles = (from timbres in db.CatPaquetes where timbres.IDPaquete == paquete select timbres.NumTimbres).SingleOrDefault();
                et.FechaExpiracion = System.DateTime.Now.AddYears(1);
                et.FechaModificacion = DateTime.Now;
                et.Empresa = emp;
                #endregion

                #region HistoricoCompra
                hct.RFC = rfc;
                hct.Timbre = (from timbres in db.CatPaquetes where timbres.IDPaquete == paquete select timbres.NumTimbres).SingleOrDefault();
                hct.FechaExpiracion = System.DateTime.Now.AddYears(1);
                hct.FechaModificacion = DateTime.Now;
                // The history row has no link to emp, so it is queued explicitly. The other new
                // entities are reached through their association properties from su at 503.
                db.HistoricoCompraTimbres.InsertOnSubmit(hct);
                #endregion

                #region Sucursal
                // The first branch is always number 1, and the branch–user link at 476 must use
                // the same number.
                sucursal.IDSucursal = 1;
                sucursal.RFC = rfc.ToUpper();
                sucursal.PrefijoSucursal = "matriz";
                sucursal.Nombre = "matriz";
                sucursal.NumDecimales = 2;
                sucursal.FechaModificacion = DateTime.Now;
                sucursal.Empresa = emp;
                sucursal.ConfigurationSite = ent;
                #endregion



                #region Usuario
                upass.Username = nombreUsuario;
                upass.Password = contrasenaEncriptada;
                upass.Activo = true;
                upass.FechaCreacion = DateTime.Now;


                // For package "FWPAC" the password record starts inactive, while the Usuario
                // itself stays active.
                if (paquete.Equals("FWPAC"))
                {
                    upass.Activo = false;
                }

                #endregion

                #region Usuario
                usuario.Nombre = nombreUsuario;
                usuario.Username = nombreUsuario;
                usuario.Activo = true;
                // The e-mail is concatenated into the XML text. A value containing markup
                // characters such as < or & makes Parse throw, and the method returns false.
                usuario.Contacto = XElement.Parse("<contacto><nombre /><cargo /><telefono1 /><telefono2 /><email>" + correo + "</email></contacto>");
                usuario.FechaModificacion = DateTime.Now;
                usuario.UsuarioPassword = upass;
                #endregion

                #region SucursalUsuario
                su.IDRol = "SPRADMIN";
                su.RFC = rfc.ToUpper();
                su.IDSucursal = 1;
                su.Username = nombreUsuario;
                su.Sucursale = sucursal;
                su.Usuario = usuario;
                su.FechaModificacion = DateTime.Now;
                #endregion

                #region EmpresaSeries
                es.RFC = rfc;
                es.Serie = "@";
                es.Folio = 1;
                es.Activo = true;
                es.FechaModificacion = DateTime.Now;
                es.Empresa = emp;
                #endregion

                // This requires a pre-registration row for the RFC. With none, reg is null,
                // DeleteOnSubmit throws, and nothing is saved.
                var reg = (from r in db.Registros where r.RFC == rfc select r).SingleOrDefault();
                db.Registros.DeleteOnSubmit(reg);

                // Single throws when several distributor rows point to this company, which aborts
                // the whole activation.
                if (db.DistribuidorEmpresas.Any(d => d.RFCE == emp.RFC))
                {
                    var dist = new DistribuidorEmpresa();
                    dist = db.DistribuidorEmpresas.Where(distribuidores => distribuidores.RFCE == emp.RFC).Single();
                    dist.Estatus = true;
                    db.Refresh(RefreshMode.KeepCurrentValues, dist);
                }

                // Inserting the branch–user link also brings in the user, password, branch, site
                // and company it references. SubmitChanges then writes all pending inserts, the
                // delete and the updates together, so a failure saves none of them.
                db.SucursalUsuarios.InsertOnSubmit(su);
                db.SubmitChanges();
                return true;
            }
            catch (Exception)
            {
                // Unlike ActualizaCorreoRegistrado, every exception is swallowed here, so callers
                // cannot tell a missing pre-registration from a database failure.
                return false;
            }
        }

        /// <summary>
        /// Inserta en un registro para la tabla de movimientos ecodex cuando se realiza una compra de timbres
        /// o activación de cuenta de forma exitosa
        /// </summary>
        /// <param name="rfc">RFC de la empresa</param>
        /// <param name="razonSocial">Razón social de la empresa</param>
        /// <param name="Correo">Del contacto del pago en caso de que este seccionado</param>
        /// <param name="numTimbres">Número de timbres adquiridos</param>
        /// <param name="movimiento">1 Si es una compra de plan o 0 si es una recarga</param>
        /// <param name="Estatus">El estatus de la compra 1 aceptada o 0 denegada</param>
        /// <param name="db">Base de datos con la que se realizarán las operaciones</param>
        /// <returns>Valor binario que indica si se pudo o no realizar la inserción</returns>
        public static Boolean InsertaMovimiento(string rfc, string razonSocial, string Correo, int numTimbres, Boolean movimiento, Boolean Estatus, FenixDataClassesDataContext db)
        {
            try
            {
                // Records one row per purchase or activation attempt, stamped with the current
                // local time. Any exception returns false without going through
                // DataAccessExceptionHandler.
                HistoricoEcodex mov = new HistoricoEcodex();
                mov.RFC = rfc;
                mov.RazonSocial = razonSocial;
                mov.Correo = Correo;
                mov.NumTimbres = numTimbres;
                mov.Movimiento = movimiento;
                mov.Estatus = Estatus;
                mov.FechaModificacion = DateTime.Now;

                db.HistoricoEcodexes.InsertOnSubmit(mov);
                db.SubmitChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
    #endregion
}
