/*
 * Business-layer wrapper for withholding (retención) records over DAL.DE.Retenciones, all sharing
 * the caller's data context. Most methods forward their arguments directly. ObtieneRetencionDGMC
 * also turns the stored XML into a typed Report.Retenciones object through XmlSerializer. Methods
 * with the catch block let BusinessLogicExceptionHandler decide between rethrowing and returning
 * null. Methods without it propagate every exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Core.DAL;
using Core.DAL.RETENCIONES.Report;
using Core.Common.ExceptionHandlers;
using System.Xml.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Core.BL.BE
{
    class Retenciones
    {

        #region Metodos de acceso a datos

        /// <summary>
        /// Has no try/catch, so any data-layer exception reaches the caller unfiltered.
        /// </summary>
        internal static bool CancelaRetencion(string strGUID, FenixDataClassesDataContext db)
        {
            return DAL.DE.Retenciones.CancelaRetencion(strGUID, db);
        }

        internal static XElement ObtieneRetencionXML(string rfc, string uuid, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Retenciones.ObtieneRetencionXML(rfc, uuid, db);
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

        internal static DAL.RETENCIONES.Report.Retenciones ObtieneRetencionDGMC(string rfc, string uuid, FenixDataClassesDataContext db)
        {
            try
            {
                // If the data layer returns null, CreateReader below throws. That exception goes
                // to the handler, and the method returns null unless it is rethrown.
                XElement xmlRetencion = DAL.DE.Retenciones.ObtieneRetencionDGMC(rfc, uuid, db);
                // This instance only supplies the type for the serializer and is replaced by the
                // deserialized object.
                DAL.RETENCIONES.Report.Retenciones retencion = new DAL.RETENCIONES.Report.Retenciones();
                XmlDocument xmlDocumento = new XmlDocument();
                xmlDocumento.Load(xmlRetencion.CreateReader());
                // Reading from DocumentElement starts the serializer at the root element. That
                // root must match the name XmlSerializer expects for Report.Retenciones, or
                // Deserialize throws InvalidOperationException.
                XmlNodeReader objXmlNodeReader1 = new XmlNodeReader(xmlDocumento.DocumentElement);
                XmlSerializer objSerializador = new XmlSerializer(retencion.GetType());
                retencion = (DAL.RETENCIONES.Report.Retenciones)objSerializador.Deserialize(objXmlNodeReader1);
                return retencion;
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

        internal static bool InsertaRetencion(RetencionEmision entRetencionEmision, FenixDataClassesDataContext db)
        {
            return DAL.DE.Retenciones.InsertaRetencion(entRetencionEmision, db);
        }

        /// <summary>
        /// Forwards all filters, including skip and take, to the data layer without a catch block,
        /// so errors propagate.
        /// </summary>
        internal static int ObtieneRetencionesCount(string rfc, short idSucursal, int skip, int take, string rfcRegId, string razonSocial, string montoOp, string tipoRet, string estatus, string uuid, FenixDataClassesDataContext db)
        {
            return DAL.DE.Retenciones.ObtieneRetencionesCount( rfc,  idSucursal,  skip,  take,  rfcRegId,  razonSocial,  montoOp,  tipoRet,  estatus,  uuid, db);
        }

        internal static IEnumerable ObtieneRetenciones(string rfc, short idSucursal, int skip, int take, string rfcRegId, string razonSocial, string montoOp, string tipoRet, string estatus, string uuid, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Retenciones.ObtieneRetenciones(rfc, idSucursal, skip, take, rfcRegId, razonSocial, montoOp, tipoRet, estatus, uuid, db);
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

        #endregion Metodos de acceso a datos
    }
}
