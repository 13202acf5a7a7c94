/*
 * Reads core.xml from the folder of the assembly containing CatAddenda and scans the
 * SettingsFile/Settings children for a Name attribute equal to the argument. It returns that
 * child's Value element text, or an empty string when none matches.
 */
using System;
using System.Xml;
using System.Reflection;
using System.IO;
using System.Data.SqlClient;

namespace Core.DAL
{
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class LeeCadenaConexion
    {
        #region " Methods "

        public static string ObtenValorSettings(string valor)
        {
            try
            {
                string smValor = "";
                string smPath;
                string _ubicacionCore;
                _ubicacionCore = System.Reflection.Assembly.GetAssembly(typeof(CatAddenda)).Location;

                smPath = Path.GetDirectoryName(_ubicacionCore);
                XmlDocument loXmlDoc = new XmlDocument();
                // A null resolver stops the loader from fetching external DTDs or entities.
                loXmlDoc.XmlResolver = null;
                loXmlDoc.Load(smPath + "\\core.xml");
                foreach (XmlNode childrenNode in loXmlDoc["SettingsFile"]["Settings"].ChildNodes)
                {
                    // The comparison is case-sensitive and the first match wins. Any exception
                    // raised during the lookup is rethrown unchanged to the caller.
                    if (childrenNode.Attributes["Name"].Value.Equals(valor))
                    {
                        smValor = childrenNode["Value"].InnerText.ToString();
                        break;
                    }
                }

                return smValor;
            }
            catch
            {
                throw;
            }
        }

        #endregion
    }


    

}
