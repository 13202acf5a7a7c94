/*
 * Reads and writes draft rows in the SucursalBorradores table through a LINQ to SQL context that
 * the caller owns and passes into every method. Each row is looked up by RFC, branch id and draft
 * id, and the lookups treat that triple as unique. The count and list methods share the same
 * filter and branch rule, so a caller can pair a total with a page of results. InsertaBorrador
 * also updates an existing row, and ExisteBorrador lets a caller check first. Most methods pass
 * errors to DataAccessExceptionHandler, then rethrow or return a fallback value depending on its
 * answer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Core.DAL.DE
{
    [ComVisible(true)]
    public class Borradores
    {
        /// <summary>
        /// Loads the one row matching the key triple and deletes it with a single SubmitChanges; if
        /// no row or more than one matches, Single throws and the catch decides the outcome.
        /// </summary>
        public static bool EliminaBorrador(string rfc, short idSucursal, string idBorrador, FenixDataClassesDataContext db)
        {
            /// Método para eliminar un borrador del sistema
            try
            {
                SucursalBorradore _borrador = new SucursalBorradore();
                var borrador = from borradores in db.SucursalBorradores
                               where borradores.RFC == rfc &&
                                     borradores.IDSucursal == idSucursal &&
                                     borradores.IDBorrador == idBorrador
                               select borradores;
                _borrador = borrador.Single();
                db.SucursalBorradores.DeleteOnSubmit(_borrador);
                db.SubmitChanges();

                return true;
            }
            catch (Exception ex)
            {
                // When the handler returns true, the original exception propagates with its stack
                // intact; otherwise the failure becomes a false return.
                if (Core.Common.ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Counts the drafts that the matching ObtieneBorradores call would list, before paging.
        /// skip and take only choose the branch: both zero counts every draft of the RFC and branch
        /// and ignores the text filters, while any other pair applies those filters.
        /// </summary>
        public static int ObtieneBorradoresCount(string rfc, short idSucursal, int skip, int take, string idBorrador, string razonSocial, string rfccp, FenixDataClassesDataContext db)
        {
            try
            {
                // Makes the reads that follow run at READ UNCOMMITTED, so they do not wait on
                // locks and may see rows from unfinished transactions.
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                if (skip == 0 && take == 0)
                {
                    /// Método para traer el total de borradores del sistema
                    var query = from borradores in db.SucursalBorradores
                                where borradores.RFC == rfc &&
                                      borradores.IDSucursal == idSucursal
                                orderby borradores.FechaModificacion descending
                                select new
                                {
                                    BORRADOR = borradores.IDBorrador,
                                    CLIENTE = borradores.RazonSocial,
                                    RFC = borradores.RFCCP,
                                    FECHA = borradores.FechaModificacion
                                };
                    return query.Count();
                }
                else
                {
                    // Each filter passed as an empty string is replaced by the column itself,
                    // which drops that criterion; for example, an empty idBorrador and razonSocial
                    // with a non-empty rfccp narrows the drafts by client RFC only.
                    var query = from borradores in db.SucursalBorradores
                                where borradores.RFC == rfc &&
                                      borradores.IDSucursal == idSucursal &&
                                      borradores.IDBorrador == (idBorrador != "" ? idBorrador : borradores.IDBorrador) &&
                                      borradores.RazonSocial == (razonSocial != "" ? razonSocial : borradores.RazonSocial) &&
                                      borradores.RFCCP == (rfccp != "" ? rfccp : borradores.RFCCP)
                                orderby borradores.FechaModificacion descending
                                select new
                                {
                                    BORRADOR = borradores.IDBorrador,
                                    CLIENTE = borradores.RazonSocial,
                                    RFC = borradores.RFCCP,
                                    FECHA = borradores.FechaModificacion
                                };
                    // The ordering and projection do not change the result; Count is sent to the
                    // database as a single aggregate query.
                    return query.Count();
                }
            }
            catch (Exception ex)
            {
                if (Core.Common.ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    // A handled error yields zero, the same value as an empty result.
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returns every draft id for the RFC and branch, most recently modified first. ToList runs
        /// the query before the method returns. No drafts gives an empty list, while a handled
        /// error gives null.
        /// </summary>
        public static List<string> ObtieneIdsBorradores(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                List<string> resultado = (from borradores in db.SucursalBorradores
                                          where borradores.RFC == rfc &&
                                                borradores.IDSucursal == idSucursal
                                          orderby borradores.FechaModificacion descending
                                          select borradores.IDBorrador).ToList<string>();
                return resultado;
            }
            catch (Exception ex)
            {
                if (Core.Common.ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Lists drafts as anonymous rows with BORRADOR, CLIENTE, RFC and FECHA, newest first. With
        /// skip and take both zero it returns every draft unfiltered; otherwise it filters like
        /// ObtieneBorradoresCount and pages, so skip 20 with take 10 yields the 21st through 30th
        /// rows.
        /// </summary>
        public static IEnumerable ObtieneBorradores(string rfc, short idSucursal, int skip, int take, string idBorrador, string razonSocial, string rfccp, FenixDataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                if (skip == 0 && take == 0)
                {
                    /// Método para traer el total de borradores del sistema
                    var query = from borradores in db.SucursalBorradores
                                where borradores.RFC == rfc &&
                                      borradores.IDSucursal == idSucursal
                                orderby borradores.FechaModificacion descending
                                select new
                                {
                                    BORRADOR = borradores.IDBorrador,
                                    CLIENTE = borradores.RazonSocial,
                                    RFC = borradores.RFCCP,
                                    FECHA = borradores.FechaModificacion
                                };
                    // The query is returned unexecuted; it runs when the caller enumerates it, so
                    // db must still be usable at that point.
                    return query;
                }
                else
                {
                    var query = from borradores in db.SucursalBorradores
                                where borradores.RFC == rfc &&
                                      borradores.IDSucursal == idSucursal &&
                                      borradores.IDBorrador == (idBorrador != "" ? idBorrador : borradores.IDBorrador) &&
                                      borradores.RazonSocial == (razonSocial != "" ? razonSocial : borradores.RazonSocial) &&
                                      borradores.RFCCP == (rfccp != "" ? rfccp : borradores.RFCCP)
                                orderby borradores.FechaModificacion descending
                                select new
                                {
                                    BORRADOR = borradores.IDBorrador,
                                    CLIENTE = borradores.RazonSocial,
                                    RFC = borradores.RFCCP,
                                    FECHA = borradores.FechaModificacion
                                };
                    return query.Skip(skip).Take(take);
                }
            }
            catch (Exception ex)
            {
                if (Core.Common.ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns the Informacion column of the draft matching the key triple, or null when none
        /// matches. Any exception, including SingleOrDefault finding more than one match, also
        /// yields null without going through the handler.
        /// </summary>
        public static string ObtieneBorrador(string rfc, long idSucursal, string idBorrador, FenixDataClassesDataContext db)
        {
            /// Método para traer el borrador de la sucursal seleccionada
            try
            {
                var query = db.SucursalBorradores.Where(borradores => borradores.RFC == rfc && borradores.IDSucursal == idSucursal && borradores.IDBorrador == idBorrador)
                                                .Select(borradores => borradores.Informacion)
                                                .SingleOrDefault();
                return query;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same lookup and null results as ObtieneBorrador, but returns the XMLDGMC column as an
        /// XElement.
        /// </summary>
        public static XElement ObtienePreFacturaBorrador(string rfc, long idSucursal, string idBorrador, FenixDataClassesDataContext db)
        {
            /// Método para traer el borrador de la sucursal seleccionada
            try
            {
                XElement query = db.SucursalBorradores.Where(borradores => borradores.RFC == rfc && borradores.IDSucursal == idSucursal && borradores.IDBorrador == idBorrador)
                                                .Select(borradores => borradores.XMLDGMC)
                                                .SingleOrDefault();
                return query;
            }
            catch
            {
                return null;
            }
        }

        public static bool ExisteBorrador(string rfc, long idSucursal, string idBorrador, FenixDataClassesDataContext db)
        {
            /// Método para buscar si ya existe un borrador del sistema
            try
            {
                // Any asks the database only whether a row exists, so no entity is loaded.
                if (db.SucursalBorradores.Any(s => s.RFC == rfc && s.IDSucursal == idSucursal && s.IDBorrador == idBorrador))
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                if (Core.Common.ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    // A handled error reports false, the same answer as a missing draft.
                    return false;
                }
            }
        }

        /// <summary>
        /// Inserts entBorrador when no row has its key triple. Otherwise it copies RFCCP,
        /// RazonSocial, Informacion and XMLDGMC onto the stored row and stamps FechaModificacion
        /// with the local time. On insert, the passed entity's own FechaModificacion is written as
        /// given.
        /// </summary>
        public static bool InsertaBorrador(SucursalBorradore entBorrador, FenixDataClassesDataContext db)
        {
            /// Método para insertar o actualizar el borrador en el sistema
            try
            {
                if (db.SucursalBorradores.Any(s => s.RFC == entBorrador.RFC && s.IDSucursal == entBorrador.IDSucursal && s.IDBorrador == entBorrador.IDBorrador))
                {
                    var borrador = from borradores in db.SucursalBorradores
                                   where borradores.RFC == entBorrador.RFC &&
                                         borradores.IDSucursal == entBorrador.IDSucursal &&
                                         borradores.IDBorrador == entBorrador.IDBorrador
                                   select borradores;

                    SucursalBorradore _entBorrador = borrador.Single();
                    _entBorrador.RFCCP = entBorrador.RFCCP;
                    _entBorrador.RazonSocial = entBorrador.RazonSocial;
                    _entBorrador.Informacion = entBorrador.Informacion;
                    _entBorrador.XMLDGMC = entBorrador.XMLDGMC;
                    _entBorrador.FechaModificacion = DateTime.Now;
                    // KeepCurrentValues reloads the row's original values from the database but
                    // keeps the values just assigned, so SubmitChanges sends them as changes.
                    db.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, _entBorrador);
                }
                else
                    db.SucursalBorradores.InsertOnSubmit(entBorrador);

                // One SubmitChanges commits either the update or the insert.
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (Core.Common.ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
