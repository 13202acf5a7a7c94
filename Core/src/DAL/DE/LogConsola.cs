/*
 * Inserts and reads console log entries in the LogConsolas table through a data context that the
 * caller supplies, passing exceptions to DataAccessExceptionHandler to rethrow or turn into null
 * or false.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using Core.Common.ExceptionHandlers;

namespace Core.DAL.DE
{
    [ComVisible(true)]
    public class LogConsola
    {
        public static IQueryable<Core.DAL.LogConsola> ObtieneLogConsola(FenixDataClassesDataContext db)
        {
            try
            {
                // Gives the newest 100 entries by Fecha. The ordering and the limit run in the
                // database when the caller enumerates the query.
                var ultimosLogs = db.LogConsolas.OrderByDescending(lo => lo.Fecha).Take(100);
                return ultimosLogs;
            }

            catch (Exception ex)
            {

                if (DataAccessExceptionHandler.HandleException(ref ex))
                { throw; }
                return null;

            }


        }
        public static bool InsertaLogConsola(string descripcion, byte severidad, FenixDataClassesDataContext db, long? folio = null, string serie = null, string rfccp = null, string trace = null)
        {
            try
            {
                Core.DAL.LogConsola log = new Core.DAL.LogConsola();
                // Text of 2000 characters or more is cut to its first 1999, so 2500 or exactly
                // 2000 both become 1999, and 1999 stays whole. A null descripcion throws here and
                // goes to the handler.
                log.Descripcion = (descripcion.Length >= 2000 ? descripcion.Substring(0, 1999) : descripcion);
                log.Severidad = severidad;
                log.Folio = folio;
                log.Serie = serie;
                log.RFCCP = rfccp;
                // Unlike descripcion, trace may be null and is stored as null.
                log.Trace = (trace != null && trace.Length >= 2000 ? trace.Substring(0, 1999) : trace);
                log.Fecha = DateTime.Now;
                db.LogConsolas.InsertOnSubmit(log);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                { throw; }
                return false;
            }

        }

    }
}
