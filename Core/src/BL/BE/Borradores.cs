/*
 * Business-layer entry points for stored draft invoices. Each method forwards to the data-layer
 * class of the same name and passes the caller's data context through unchanged.
 * ObtienePreFacturaBorrador adds one step: it turns the stored XML into a report Comprobante
 * object. Only ExisteBorrador and InsertaBorrador route exceptions through the shared handler; the
 * other methods let data-layer exceptions propagate as they are.
 */
using Core.Common.ExceptionHandlers;
using Core.DAL;
using Core.DAL.CFDI.Report;
using Core.DAL.DE;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Core.BL.BE
{
    internal class Borradores
    {
        internal static bool EliminaBorrador(string rfc, short idSucursal, string idBorrador,
            FenixDataClassesDataContext db)
        {
            return Core.DAL.DE.Borradores.EliminaBorrador(rfc, idSucursal, idBorrador, db);
        }

        internal static int ObtieneBorradoresCount(string rfc, short idSucursal, int skip, int take, string idBorrador,
            string razonSocial, string rfccp, FenixDataClassesDataContext db)
        {
            return Core.DAL.DE.Borradores.ObtieneBorradoresCount(rfc, idSucursal, skip, take, idBorrador, razonSocial, rfccp, db);
        }

        internal static List<string> ObtieneIdsBorradores(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            return Core.DAL.DE.Borradores.ObtieneIdsBorradores(rfc,idSucursal, db);
        }

        internal static IEnumerable ObtieneBorradores(string rfc, short idSucursal, int skip, int take, string idBorrador,
            string razonSocial, string rfccp, FenixDataClassesDataContext db)
        {
            return Core.DAL.DE.Borradores.ObtieneBorradores(rfc, idSucursal, skip, take, idBorrador, razonSocial,rfccp, db);
        }

        /// <summary>
        /// Reads the stored XML through CreateReader into an XmlDocument, then deserializes the
        /// root element with an XmlSerializer built for the report Comprobante type. The instance
        /// created first only supplies that type and is then replaced by the deserialized object. A
        /// root element that does not fit the type's XML mapping makes Deserialize throw, and
        /// nothing here catches it.
        /// </summary>
        internal static Core.DAL.CFDI.Report.Comprobante ObtienePreFacturaBorrador(string rfc, long idSucursal, string idBorrador,
            FenixDataClassesDataContext db)
        {
            Core.DAL.CFDI.Report.Comprobante comprobante = new Core.DAL.CFDI.Report.Comprobante();
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(Core.DAL.DE.Borradores.ObtienePreFacturaBorrador(rfc, idSucursal, idBorrador, db).CreateReader());

            XmlNodeReader reader = new XmlNodeReader(xdoc.DocumentElement);
            XmlSerializer ds = new XmlSerializer(comprobante.GetType());
            comprobante = (Core.DAL.CFDI.Report.Comprobante)ds.Deserialize(reader);

            return comprobante;
        }

        internal static string ObtieneBorrador(string rfc, long idSucursal, string idBorrador, FenixDataClassesDataContext db)
        {
            return Core.DAL.DE.Borradores.ObtieneBorrador(rfc, idSucursal, idBorrador, db);
        }

        /// <summary>
        /// Verifica si existe un pre comprobante
        /// </summary>
        /// <param name="rfc">Rfc del emisor de la sucursal</param>
        /// <param name="idSucursal">Id de la sucursal</param>
        /// <param name="idBorrador">Id del borrador almacenado en base de datos</param>
        internal static bool ExisteBorrador(string rfc, long idSucursal, string idBorrador, FenixDataClassesDataContext db)
        {
            // A handled exception yields false. So false means either that no draft matched or
            // that the lookup failed and the handler chose not to rethrow.
            try
            {
                return Core.DAL.DE.Borradores.ExisteBorrador(rfc, idSucursal, idBorrador, db);
            }
            catch (Exception ex)
            {
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);

                if (rethrow)
                    throw;

                return false;
            }
        }
        internal static bool InsertaBorrador(SucursalBorradore entBorrador, FenixDataClassesDataContext db)
        {
            try
            {
                // As with ExisteBorrador, false may come from the data layer or from an exception
                // the handler absorbed.
                return Core.DAL.DE.Borradores.InsertaBorrador(entBorrador, db);
            }
            catch (Exception ex)
            {
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);

                if (rethrow)
                    throw;

                return false;
            }
        }

    }
}
