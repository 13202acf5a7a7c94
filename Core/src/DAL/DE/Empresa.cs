/*
 * Data-access helpers for companies identified by RFC: setup of a company with its first branch
 * and admin user, pre-registration, reading and decrementing its stamp balance, tax regimes,
 * business-line catalogs, printers, and running SQL update scripts from a folder. Every method is
 * static and receives the LINQ to SQL context from the caller, so the caller controls the context
 * lifetime and which connection the queries run on. Most methods pass caught exceptions to
 * DataAccessExceptionHandler.HandleException, rethrow when it returns true, and otherwise return a
 * fallback value such as false, null, 0, -1 or the current time.
 */
namespace Core.DAL.DE
{
    using Core.DAL;
    using Core.DAL.CFDI;
    using Core.Common.ExceptionHandlers;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Linq;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;

    /// <summary>
    /// Marked visible to COM; the class keeps no fields, so all shared state lives in the data
    /// context each caller passes in.
    /// </summary>
    [ComVisible(true)]
    public class Empresa
    {
        /// <summary>
        /// Runs every .sql file in the top level of ruta against the connection string con, then
        /// moves each script into a Procesados subfolder. Returns false on the first failure, and
        /// elError then holds the path of the script being processed.
        /// </summary>
        public static bool ActualizaBD(string ruta, string con, out string elError)
        {
            elError = "";
            try
            {
                foreach (string str in Directory.GetFiles(ruta, "*.sql", SearchOption.TopDirectoryOnly))
                {
                    // Set before the script runs, so a failure leaves elError naming the file that
                    // was in progress; after success it names the last file, or stays empty when
                    // there were none.
                    elError = str;
                    SqlConnection connection = new SqlConnection(con);
                    SqlCommand command = new SqlCommand();
                    // Each script gets its own connection and command, with a 180-second timeout
                    // for long schema changes.
                    command.CommandTimeout = 180;
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;
                    StreamReader reader = new StreamReader(Path.Combine(ruta, str));
                    // The whole file is sent as one command text.
                    command.CommandText = reader.ReadToEnd();
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();
                    connection.Dispose();
                    reader.Dispose();
                    // Plain concatenation, so ruta is expected to end with a separator: ruta
                    // "C:\\scripts\\" yields "C:\\scripts\\Procesados".
                    string path = ruta + @"Procesados";
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    // Removing ruta from the full path leaves the bare file name;
                    // acpAsignaPaquete.sql is never moved, so it stays in ruta and runs again on
                    // every call.
                    if (str.Replace(ruta, "") != "acpAsignaPaquete.sql")
                    {
                        // File.Move fails when the destination exists, so an earlier processed
                        // copy with the same name is deleted first.
                        if (File.Exists(path + @"\" + str.Replace(ruta, "")))
                        {
                            File.Delete(path + @"\" + str.Replace(ruta, ""));
                            File.Move(str, path + @"\" + str.Replace(ruta, ""));
                        }
                        else
                        {
                            File.Move(str, path + @"\" + str.Replace(ruta, ""));
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Collects the Impresora1 value of every printer row into an untyped list; on an error it
        /// returns whatever was added before the failure.
        /// </summary>
        public static ArrayList ObtieneImpresoras(FenixDataClassesDataContext db)
        {
            ArrayList list = new ArrayList();
            try
            {
                IEnumerable<Impresora> enumerable = from impresoras in db.Impresoras select impresoras;
                foreach (Impresora printer in enumerable)
                {
                    list.Add(printer.Impresora1);
                }
                return list;
            }
            catch
            {
                return list;
            }
        }

        public static string ObtieneNombreImpresora(string IdImpresora, FenixDataClassesDataContext db)
        {
            try
            {
                // Single throws when no row or more than one row matches IdImpresora, and either
                // case ends in the null return below.
                return (from impresoras in db.Impresoras
                        where impresoras.IDImpresora == IdImpresora
                        select impresoras).Single<Impresora>().Impresora1;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Queues the payment history entity and submits it at once, so any other pending changes
        /// in the same context are submitted with it.
        /// </summary>
        public static bool InsertaHistoricoPagos(HistoricoPago entPago, FenixDataClassesDataContext db)
        {
            try
            {
                db.HistoricoPagos.InsertOnSubmit(entPago);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exception)
            {
                if (DataAccessExceptionHandler.HandleException(ref exception))
                {
                    throw;
                }
                return false;
            }
        }

        /// <summary>
        /// Reads the stamp expiry date for the RFC; exactly one EmpresaTimbre row must match.
        /// </summary>
        public static DateTime ObtenExpiracionTimbresDisponibles(string rfc, FenixDataClassesDataContext db)
        {
            try
            {
                return (from empresas in db.EmpresaTimbres
                        where empresas.RFC == rfc
                        select empresas).Single<EmpresaTimbre>().FechaExpiracion;
            }
            catch (Exception exception)
            {
                if (DataAccessExceptionHandler.HandleException(ref exception))
                {
                    throw;
                }
                // The fallback is the current time, so callers cannot tell a missing row from
                // stamps that expire right now.
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Reads the remaining stamp count for the RFC; 0 is also the fallback when the lookup
        /// fails and the error is not rethrown.
        /// </summary>
        public static int ObtenTimbresDisponibles(string rfc, FenixDataClassesDataContext db)
        {
            try
            {
                return (from empresas in db.EmpresaTimbres
                        where empresas.RFC == rfc
                        select empresas).Single<EmpresaTimbre>().TimbresDisponibles;
            }
            catch (Exception exception)
            {
                if (DataAccessExceptionHandler.HandleException(ref exception))
                {
                    throw;
                }
                return 0;
            }
        }

        /// <summary>
        /// Creates a company with a "matriz" branch, an admin user with an encrypted password, and
        /// links the existing "Consola" user to the same branch, all in one SubmitChanges. Errors
        /// always propagate to the caller; true is returned only after a successful submit.
        /// </summary>
        public static bool InsertaEmpresaDatosConsola(string razonsocial, string rfc, string usuario, string password, FenixDataClassesDataContext db)
        {
            UsuarioPassword up = new UsuarioPassword();
            Sucursale sucursal = new Sucursale();
            Core.DAL.Empresa empresa = new Core.DAL.Empresa();
            Usuario u = new Usuario();
            Usuario u2 = new Usuario();
            Core.DAL.ConfigurationSite cs = new Core.DAL.ConfigurationSite();
            Core.DAL.SucursalUsuario su = new Core.DAL.SucursalUsuario();
            Core.DAL.SucursalUsuario su2 = new Core.DAL.SucursalUsuario();
            try
            {
                // Theme 12 is fixed for companies created this way.
                cs.IDTema = 12;
                cs.FechaModificacion = DateTime.Now;

                empresa.RazonSocial = razonsocial;
                // The RFC is upper-cased everywhere it is stored, so lookups elsewhere must use
                // the upper-case form.
                empresa.RFC = rfc.ToUpper();
                empresa.PAC = "Zalrolor";
                empresa.FechaModificacion = DateTime.Now;

                // Branch 1 is treated as the main branch; ActualizaEmpresa later looks up the
                // company's address by IDSucursal 1.
                sucursal.IDSucursal = 1;
                sucursal.RFC = rfc.ToUpper();
                sucursal.PrefijoSucursal = "matriz";
                sucursal.Nombre = "matriz";
                sucursal.NumDecimales = 2;
                sucursal.FechaModificacion = DateTime.Now;
                sucursal.Empresa = empresa;
                sucursal.ConfigurationSite = cs;

                up.Username = usuario;
                // Only the encrypted form of the password is stored here.
                up.Password = Core.Common.Criptografia.Encripta(password);
                up.Activo = true;
                up.FechaCreacion = DateTime.Now;

                u.Nombre = usuario;
                u.Username = usuario;
                u.Activo = true;
                u.FechaModificacion = DateTime.Now;
                u.UsuarioPassword = up;

                // Both branch-user links use the SPRADMIN role on branch 1.
                su.IDRol = "SPRADMIN";
                su.RFC = rfc.ToUpper();
                su.IDSucursal = 1;
                su.Username = usuario;
                su.Sucursale = sucursal;
                su.Usuario = u;
                su.FechaModificacion = DateTime.Now;

                // Loads the existing "Consola" user; SingleOrDefault gives null when there is none
                // and throws if more than one exists.
                u2 = (from a in db.Usuarios
                      where a.Username == "Consola"
                      select a).SingleOrDefault<Usuario>();

                su2.IDRol = "SPRADMIN";
                su2.RFC = rfc.ToUpper();
                su2.IDSucursal = 1;
                su2.Username = "Consola";
                su2.Sucursale = sucursal;
                su2.Usuario = u2;
                su2.FechaModificacion = DateTime.Now;

                // Only the two links are queued explicitly; the new branch, company,
                // configuration, user and password objects are reached through their association
                // properties and inserted by the same SubmitChanges.
                db.SucursalUsuarios.InsertOnSubmit(su);
                db.SucursalUsuarios.InsertOnSubmit(su2);
                db.SubmitChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Lowers the stamp balance of the RFC by one and saves it, for example from 10 to 9. The
        /// read and the write are separate round trips, with no lower bound applied to the count.
        /// </summary>
        public static void DecrementaTimbresEmpresa(string rfc, FenixDataClassesDataContext db)
        {
            try
            {
                EmpresaTimbre timbre = (from empresas in db.EmpresaTimbres
                                        where empresas.RFC == rfc
                                        select empresas).Single<EmpresaTimbre>();
                timbre.TimbresDisponibles--;
                db.SubmitChanges();
            }
            catch (Exception exception)
            {
                if (DataAccessExceptionHandler.HandleException(ref exception))
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns the addenda collection of the single company with this RFC, or null when the
        /// lookup fails and the error is not rethrown.
        /// </summary>
        public static IEnumerable<EmpresaAddenda> ObtieneAddendas(string rfc, FenixDataClassesDataContext db)
        {
            try
            {
                return (from empresas in db.Empresas
                        where empresas.RFC == rfc
                        select empresas).Single<Core.DAL.Empresa>().EmpresaAddendas;
            }
            catch (Exception exception)
            {
                if (DataAccessExceptionHandler.HandleException(ref exception))
                {
                    throw;
                }
                return null;
            }
        }

        /// <summary>
        /// Deletes every tax regime row linked to the RFC; it returns true even when no rows
        /// matched.
        /// </summary>
        public static bool EliminaRegimenEmpresa(string rfc, FenixDataClassesDataContext db)
        {
            IEnumerable<EmpresaRegimen> entity;
            try
            {
                // Sets the session isolation level so the following read can see uncommitted rows.
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED", new object[0]);
                entity = from empresaRegimen in db.EmpresaRegimens
                         where empresaRegimen.RFC == rfc
                         select empresaRegimen;
                db.EmpresaRegimens.DeleteAllOnSubmit<EmpresaRegimen>(entity);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exception)
            {
                if (DataAccessExceptionHandler.HandleException(ref exception))
                {
                    throw;
                }
                return false;
            }
        }

        /// <summary>
        /// Counts companies that have a PAC value and are not the fixed RFC AAA010101AAA.
        /// </summary>
        public static int TraeNumeroDeRFCs(FenixDataClassesDataContext db)
        {
            int num;
            try
            {
                num = (from emp in db.Empresas
                       where (emp.PAC != null) && (emp.RFC != "AAA010101AAA")
                       select emp).Count<Core.DAL.Empresa>();
                return num;
            }
            catch (Exception exception)
            {
                if (DataAccessExceptionHandler.HandleException(ref exception))
                {
                    throw;
                }
                // -1 marks a swallowed error, which keeps it apart from a real count of 0.
                return -1;
            }
        }

        /// <summary>
        /// Returns catalog regimes that are active and currently valid; a missing start or end date
        /// counts as open. For example, a regime with no start and an end date next year is
        /// included.
        /// </summary>
        public static IEnumerable<Core.DAL33.CatRegimene> ObtieneRegimenes(Core.DAL33.Fenix33DataClassesDataContext db)
        {
            IEnumerable<Core.DAL33.CatRegimene> enumerable;
            try
            {
                enumerable = from regimenes in db.CatRegimenes
                             where (((regimenes.InicioVigencia.HasValue ?
                                 regimenes.InicioVigencia.Value < DateTime.Now :
                                 true) && (regimenes.FinVigencia.HasValue ?
                                 regimenes.FinVigencia.Value > DateTime.Now :
                                 true)) && (regimenes.Activo == true))
                             select regimenes;
                // The query is deferred, so it runs, and can fail, only when the caller enumerates
                // it, outside this try block.
                return enumerable;
            }
            catch (Exception exception)
            {
                if (DataAccessExceptionHandler.HandleException(ref exception))
                {
                    throw;
                }
                return null;
            }
        }

        /// <summary>
        /// Loads the one company with this RFC; no match or a duplicate RFC leads to the null
        /// fallback unless the handler rethrows.
        /// </summary>
        public static Core.DAL.Empresa CargaDatosEmpresa(string rfc, FenixDataClassesDataContext db)
        {
            try
            {
                Core.DAL.Empresa empresa2 = new Core.DAL.Empresa();
                empresa2 = (from empresas in db.Empresas
                            where empresas.RFC == rfc
                            select empresas).Single<Core.DAL.Empresa>();
                return empresa2;
            }
            catch (Exception exception)
            {
                if (DataAccessExceptionHandler.HandleException(ref exception))
                {
                    throw;
                }
                return null;
            }
        }

        /// <summary>
        /// Converts the company's regime links into emitter regime entries for a CFDI receipt,
        /// taking each name from the linked catalog Descripcion.
        /// </summary>
        public static ComprobanteEmisorRegimenFiscal[] TraeRegimenes(string rfc, FenixDataClassesDataContext db)
        {
            List<ComprobanteEmisorRegimenFiscal> list = new List<ComprobanteEmisorRegimenFiscal>();
            try
            {
                IQueryable<EmpresaRegimen> queryable = from er in db.EmpresaRegimens
                                                       where er.RFC == rfc
                                                       select er;
                // Count runs one query and the foreach runs another; when there are no rows the
                // method returns null rather than an empty array.
                if (queryable.Count<EmpresaRegimen>() > 0)
                {
                    foreach (EmpresaRegimen regimen in queryable)
                    {
                        ComprobanteEmisorRegimenFiscal item = new ComprobanteEmisorRegimenFiscal();
                        item.Regimen = regimen.CatRegimene.Descripcion;
                        list.Add(item);
                    }
                    return list.ToArray();
                }
                return null;
            }
            catch (Exception exception)
            {
                if (DataAccessExceptionHandler.HandleException(ref exception))
                {
                    throw;
                }
                return null;
            }
        }

        /// <summary>
        /// Saves a pre-registration keyed by RFC: it updates the existing row when one exists and
        /// inserts a new one otherwise. Every failure, including database errors, becomes false
        /// without going through the exception handler.
        /// </summary>
        public static bool InsertaPreRegistro(string rfc, string razonSocial, string usuario, string idPaquete, string correo, string password, string pac, FenixDataClassesDataContext db)
        {
            try
            {
                if ((from r in db.Registros
                     where r.RFC == rfc
                     select r).Any<Core.DAL.Registro>())
                {
                    // Single assumes the RFC is unique in Registros; a second row with the same
                    // RFC would throw and return false.
                    Core.DAL.Registro registro = (from registros in db.Registros
                                                  where registros.RFC == rfc
                                                  select registros).Single<Core.DAL.Registro>();
                    registro.RazonSocial = razonSocial;
                    registro.Usuario = usuario;
                    registro.IdPaquete = idPaquete;
                    registro.Email = correo;
                    registro.Password = password;
                    registro.PAC = pac;
                    registro.FechaModificacion = DateTime.Now;
                    // KeepCurrentValues reloads the database values but keeps the values just
                    // assigned, so the submit writes them over whatever is stored.
                    db.Refresh(RefreshMode.KeepCurrentValues, registro);
                    db.SubmitChanges();
                }
                else
                {
                    // The new row stores the password as it was passed in.
                    Core.DAL.Registro entity = new Core.DAL.Registro();
                    entity.RFC = rfc;
                    entity.RazonSocial = razonSocial;
                    entity.Usuario = usuario;
                    entity.IdPaquete = idPaquete;
                    entity.Email = correo;
                    entity.Password = password;
                    entity.PAC = pac;
                    entity.FechaModificacion = DateTime.Now;
                    db.Registros.InsertOnSubmit(entity);
                    db.SubmitChanges();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a minimal company (RFC only) with its package, a "matriz" branch with theme 5,
        /// and an SPRADMIN user that carries the contact XML, in one submit. Any exception is
        /// turned into false.
        /// </summary>
        public static bool InsertaNuevoRegistro(string rfc, string idPaquete, XElement contacto, string usuario, string password, FenixDataClassesDataContext db)
        {
            UsuarioPassword up = new UsuarioPassword();
            Sucursale sucursal = new Sucursale();
            Core.DAL.Empresa empresa = new Core.DAL.Empresa();
            Usuario u = new Usuario();
            Core.DAL.ConfigurationSite cs = new Core.DAL.ConfigurationSite();
            Core.DAL.SucursalUsuario su = new Core.DAL.SucursalUsuario();
            EmpresaPaquete ep = new EmpresaPaquete();

            try
            {
                cs.IDTema = 5;
                cs.FechaModificacion = DateTime.Now;

                empresa.RFC = rfc.ToUpper();
                empresa.FechaModificacion = DateTime.Now;

                ep.RFC = rfc.ToUpper();
                ep.IDPaquete = idPaquete;
                ep.FechaModificacion = DateTime.Now;
                // The package is linked to the same in-memory company as the branch, so both point
                // to one company row.
                ep.Empresa = empresa;

                sucursal.IDSucursal = 1;
                sucursal.RFC = rfc.ToUpper();
                sucursal.PrefijoSucursal = "matriz";
                sucursal.Nombre = "matriz";
                sucursal.NumDecimales = 2;
                sucursal.FechaModificacion = DateTime.Now;
                sucursal.Empresa = empresa;
                sucursal.ConfigurationSite = cs;

                up.Username = usuario;
                // The password is stored as given, without encryption in this method.
                up.Password = password;
                up.Activo = true;
                up.FechaCreacion = DateTime.Now;

                u.Nombre = usuario;
                u.Username = usuario;
                u.Activo = true;
                u.Contacto = contacto;
                u.FechaModificacion = DateTime.Now;
                u.UsuarioPassword = up;

                su.IDRol = "SPRADMIN";
                su.RFC = rfc.ToUpper();
                su.IDSucursal = 1;
                su.Username = usuario;
                su.Sucursale = sucursal;
                su.Usuario = u;
                su.FechaModificacion = DateTime.Now;

                // As in InsertaEmpresaDatosConsola, queuing the branch-user link brings in the new
                // objects reachable through it.
                db.SucursalUsuarios.InsertOnSubmit(su);
                db.SubmitChanges();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the whole business-line catalog as a deferred query, so database errors surface
        /// when the result is enumerated.
        /// </summary>
        public static IEnumerable<CatGiro> ObtieneGiros(FenixDataClassesDataContext db)
        {
            IEnumerable<CatGiro> enumerable;
            try
            {
                enumerable = from giros in db.CatGiros
                             select giros;
                return enumerable;
            }
            catch (Exception exception)
            {
                if (DataAccessExceptionHandler.HandleException(ref exception))
                {
                    throw;
                }
                return null;
            }
        }

        /// <summary>
        /// Projects each business line to an anonymous object with IDGiro and Descripcion; the
        /// result is a non-generic IQueryable because the element type has no name.
        /// </summary>
        public static IQueryable ObtieneGiros2(FenixDataClassesDataContext db)
        {
            try
            {
                return from giros in db.CatGiros
                       select new { IDGiro = giros.IDGiro, Descripcion = giros.Descripcion };
            }
            catch (Exception exception)
            {
                if (DataAccessExceptionHandler.HandleException(ref exception))
                {
                    throw;
                }
                return null;
            }
        }

        /// <summary>
        /// Unlike CargaDatosEmpresa, a missing RFC returns null directly through SingleOrDefault;
        /// only a duplicate RFC or a database error goes through the handler.
        /// </summary>
        public static Core.DAL.Empresa ObtieneEmpresaPorRFC(string rfc, FenixDataClassesDataContext db)
        {
            Core.DAL.Empresa empresa;
            try
            {
                empresa = (from emp in db.Empresas
                           where emp.RFC == rfc
                           select emp).SingleOrDefault<Core.DAL.Empresa>();
                return empresa;
            }
            catch (Exception exception)
            {
                if (DataAccessExceptionHandler.HandleException(ref exception))
                {
                    throw;
                }
                return null;
            }
        }

        /// <summary>
        /// Inserts the company and submits at once, with the same uncommitted-read session setting
        /// as EliminaRegimenEmpresa.
        /// </summary>
        public static bool InsertaEmpresa(Core.DAL.Empresa entEmpresa, FenixDataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED", new object[0]);
                db.Empresas.InsertOnSubmit(entEmpresa);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exception)
            {
                // A message containing "duplicate key" means a company with this key is already
                // stored, and that is reported as success, so calling this twice for one RFC
                // returns true both times.
                if (exception.Message.Contains("duplicate key"))
                {
                    return true;
                }
                if (DataAccessExceptionHandler.HandleException(ref exception))
                {
                    throw;
                }
                return false;
            }
        }

        /// <summary>
        /// Saves changes to a company and, when branch 1 of that RFC has no address yet, copies the
        /// company's address to it. Branch 1 must exist; otherwise Single throws and the error goes
        /// to the handler.
        /// </summary>
        public static bool ActualizaEmpresa(Core.DAL.Empresa entEmpresa, FenixDataClassesDataContext db)
        {
            Sucursale sucursal;
            try
            {
                sucursal = new Sucursale();
                sucursal = (from sucursales in db.Sucursales
                            where (sucursales.RFC == entEmpresa.RFC) && (sucursales.IDSucursal == 1)
                            select sucursales).Single<Sucursale>();
                if (sucursal.Direccione == null)
                {
                    // An existing branch address is never overwritten; only a missing one is
                    // filled.
                    sucursal.Direccione = entEmpresa.Direccione;
                    db.Refresh(RefreshMode.KeepCurrentValues, sucursal);
                }
                // KeepCurrentValues keeps the caller's edits on entEmpresa while reloading its
                // stored values, so the submit writes those edits along with any branch address
                // set above.
                db.Refresh(RefreshMode.KeepCurrentValues, entEmpresa);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exception)
            {
                if (DataAccessExceptionHandler.HandleException(ref exception))
                {
                    throw;
                }
                return false;
            }
        }
    }
}
