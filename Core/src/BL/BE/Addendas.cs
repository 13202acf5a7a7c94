/*
 * Loads an addenda plug-in DLL from disk, reads its assembly-level attributes to learn which class
 * to create, the XML namespace prefix and URI, and an XSD location, then calls that class's
 * addenda method by reflection and keeps the returned XML element. Each constructor runs the whole
 * sequence. Attribute reading must come before the type lookup because it is what fills
 * _nombreBinario. When the exception handler absorbs a failure, the instance keeps only the fields
 * set up to that point.
 */
using Core.Common.ExceptionHandlers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace Core.BL.BE
{
    public class Addendas
    {
        /// <summary>
        /// Full class name inside the plug-in, taken from NombreBinarioAttribute. It stays null
        /// when the assembly lacks that attribute, and the later GetType call then throws.
        /// </summary>
        private string _nombreBinario;
        private XmlElement _nodoAddenda;
        /// <summary>
        /// Nodo del XML
        /// </summary>
        public XmlElement NodoAddenda
        {
            get { return _nodoAddenda; }
        }
        private XmlSerializerNamespaces _addendaNS = new XmlSerializerNamespaces();
        /// <summary>
        /// Namespaces
        /// </summary>
        public XmlSerializerNamespaces NamespaceAddenda
        {
            get { return _addendaNS; }
        }

        private string _addendaXSD = null;
        /// <summary>
        /// Direccion del Schema XSD de la addenda
        /// </summary>
        public string XSDAddenda
        {
            get { return _addendaXSD; }
        }
        
        /// <summary>
        /// Matches each custom attribute of the assembly by its ToString() text, which for an
        /// attribute class without an override is its full type name. If one attribute type appears
        /// more than once, the last one read wins. The prefix and URI are added after the loop, so
        /// they are added once, and as null when no XmlNsAddendaAttribute was found.
        /// </summary>
        private void AddTraeAttributos(Assembly asm)
        {
            try
            {
                string prefijo = null;
                string uri = null;

                foreach (System.Attribute atributo in asm.GetCustomAttributes(true))
                {
                    switch (atributo.ToString())
                    {
                        case "Core.Addendas.NombreBinarioAttribute":
                            Core.Addendas.NombreBinarioAttribute nbAtributo = atributo as Core.Addendas.NombreBinarioAttribute;
                            _nombreBinario = nbAtributo.NombreCompleto;
                            break;
                        case "Core.Addendas.XmlNsAddendaAttribute":
                            Core.Addendas.XmlNsAddendaAttribute nsAtributo = atributo as Core.Addendas.XmlNsAddendaAttribute;
                            uri = nsAtributo.NSAddenda;
                            prefijo = nsAtributo.PrefijoAddenda;
                            break;
                        case "Core.Addendas.XsdAddendaAttribute":
                            Core.Addendas.XsdAddendaAttribute xsdAtributo = atributo as Core.Addendas.XsdAddendaAttribute;
                            _addendaXSD = xsdAtributo.XmlXsdAdd;
                            break;
                        default:
                            break;
                    }

                }

                _addendaNS.Add(prefijo, uri);
            }
            catch (Exception ex)
            {
                // Only when the shared handler returns true is the original exception rethrown.
                // Otherwise the constructor carries on with whatever attributes were read.
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);

                if (rethrow)
                    throw;

            }
        }
        
        /// <summary>
        ///  Constructor, llama a dll de Addendas para generar nodo de la Addenda
        /// </summary>
        public Addendas(string rutaAddendas, string NombreAddenda, List<string> txtAddenda, Core.DAL.CFDI.Comprobante cmb)
        {
            try
            {
                //Se obtiene por Reflection los metodos para crear la dll
                var ensamblado = Assembly.LoadFrom(Path.Combine(rutaAddendas, NombreAddenda + ".dll"));
                AddTraeAttributos(ensamblado);
                // GetType returns null when no class has that name, which makes the next line
                // throw. Both cases end in the catch below.
                Type cls = ensamblado.GetType(_nombreBinario);
                // The plug-in class needs a public parameterless constructor, otherwise
                // GetConstructor returns null and Invoke fails.
                ConstructorInfo constructor = cls.GetConstructor(Type.EmptyTypes);
                object objDLL = constructor.Invoke(new object[] { });
                // The method is looked up by name only. It must accept the text lines and the
                // comprobante in that order and return an XmlElement, or the cast fails.
                MethodInfo mtdInfo = cls.GetMethod("ObtenAddenda");
                _nodoAddenda = (XmlElement)mtdInfo.Invoke(objDLL, new object[] { txtAddenda, cmb });
            }
            catch (Exception ex)
            {
                // If the handler does not rethrow, the object still exists with NodoAddenda null,
                // so callers must allow for that.
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);

                if (rethrow)
                    throw;

            }

        }

        public Addendas(string rutaAddendas, string NombreAddenda, List<string> txtAddenda, Zalrolor.TimbraCFDI33.Comprobante cmb)
        {
            try
            {
                //Se obtiene por Reflection los metodos para crear la dll
                var ensamblado = Assembly.LoadFrom(Path.Combine(rutaAddendas, NombreAddenda + ".dll"));
                AddTraeAttributos(ensamblado);
                Type cls = ensamblado.GetType(_nombreBinario);
                ConstructorInfo constructor = cls.GetConstructor(Type.EmptyTypes);
                object objDLL = constructor.Invoke(new object[] { });
                MethodInfo mtdInfo = cls.GetMethod("ObtenAddenda33");
                _nodoAddenda = (XmlElement)mtdInfo.Invoke(objDLL, new object[] { txtAddenda, cmb });
            }
            catch (Exception ex)
            {
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);

                if (rethrow)
                    throw;

            }

        }

        public Addendas(string rutaAddendas, string NombreAddenda, List<string> txtAddenda, Zalrolor.TimbraCFDI40.Comprobante cmb)
        {
            try
            {
                //Se obtiene por Reflection los metodos para crear la dll
                var ensamblado = Assembly.LoadFrom(Path.Combine(rutaAddendas, NombreAddenda + ".dll"));
                AddTraeAttributos(ensamblado);
                Type cls = ensamblado.GetType(_nombreBinario);
                ConstructorInfo constructor = cls.GetConstructor(Type.EmptyTypes);
                object objDLL = constructor.Invoke(new object[] { });
                // Like the 3.3 overload, this calls the plug-in's ObtenAddenda33, here passing the
                // 4.0 comprobante, so that method must accept this type at runtime.
                MethodInfo mtdInfo = cls.GetMethod("ObtenAddenda33");
                _nodoAddenda = (XmlElement)mtdInfo.Invoke(objDLL, new object[] { txtAddenda, cmb });
            }
            catch (Exception ex)
            {
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);

                if (rethrow)
                    throw;

            }

        }

    }
}
