/*
 * Business-layer pass-through that writes and queries console log entries through the caller's
 * data context.
 */
using Core.DAL;

namespace Core.BL.BE
{
    public class LogConsola
    {
        /// <summary>
        /// Folio, series, RFC and trace default to null and are forwarded as given.
        /// </summary>
        public static bool InsertaLogConsola(string descripcion, byte severidad, FenixDataClassesDataContext db,
            long? folio = null, string serie = null, string rfccp = null, string trace = null)
        {
            return DAL.DE.LogConsola.InsertaLogConsola(descripcion, severidad, db, folio, serie, rfccp, trace);
        }

        public static System.Linq.IQueryable<DAL.LogConsola> ObtieneLogConsola(FenixDataClassesDataContext db)
        {
            return DAL.DE.LogConsola.ObtieneLogConsola(db);
        }
    }
}
