/*
 * Builds a "contacto" XML element from five contact fields and returns it. If an exception occurs,
 * it goes to BusinessLogicExceptionHandler, which decides whether to rethrow it or return null.
 */
using System;
using System.Xml.Linq;
using Core.DAL;
using Core.Common.ExceptionHandlers;
using Core.DAL33;

namespace Core.BL.BE
{
    internal class Contacto
    {
        internal static XElement ArmaXMLContacto(string nombre, 
                                                string cargo, 
                                                string tel1, 
                                                string tel2, 
                                                string email)
        {
            try
            {
                // A null argument gives an empty child element, not an error, because XElement
                // ignores null content.
                XElement elementoContacto = new XElement("contacto");
                XElement elementoNombre = new XElement("nombre", nombre);
                XElement elementoCargo = new XElement("cargo", cargo);
                XElement elementoTel1 = new XElement("telefono1", tel1);
                XElement elementoTel2 = new XElement("telefono2", tel2);
                XElement elementoEmail = new XElement("email", email);

                // Children are added in a fixed order (nombre, cargo, telefono1, telefono2,
                // email), so callers that read by position depend on it.
                elementoContacto.Add(elementoNombre);
                elementoContacto.Add(elementoCargo);
                elementoContacto.Add(elementoTel1);
                elementoContacto.Add(elementoTel2);
                elementoContacto.Add(elementoEmail);

                return elementoContacto;
            }
            catch (Exception ex)
            {
                // When the handler returns true the original exception is rethrown with its stack;
                // otherwise the method returns null.
                if (BusinessLogicExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }
    }
}
