/*
 * Saves a branch's site settings (logo file name, background image file name and theme id) on the
 * ConfigurationSite record linked to a Sucursale. Each of the three static methods finds the
 * branch by RFC and IDSucursal, creates the linked record if it is missing, sets one field and the
 * modification time, and submits through the caller's data context. They return true on success.
 * On an exception, DataAccessExceptionHandler decides whether it is rethrown or the method returns
 * false.
 */
using Core.Common.ExceptionHandlers;
using System;
using System.Linq;

namespace Core.DAL.DE
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class ConfigurationSite
    {
        public static bool GuardaLogo(string rfc, int idSucursal, string nombreArchivo, FenixDataClassesDataContext db)
        {
            try
            {
                var oSuc = new Sucursale();
                // Single throws when no branch, or more than one, matches the RFC and branch id,
                // and that exception goes to the catch below.
                oSuc = (from sucursales in db.Sucursales
                           where sucursales.RFC == rfc && sucursales.IDSucursal == idSucursal
                           select sucursales).Single();

                if (oSuc.ConfigurationSite != null)
                {
                    oSuc.ConfigurationSite.Logotipo = nombreArchivo;
                    oSuc.ConfigurationSite.FechaModificacion = System.DateTime.Now;
                }
                else
                {
                    // When the branch has no settings record yet, one is created and attached
                    // through the association, so SubmitChanges inserts it with only this one
                    // field and the date set; its other columns keep their defaults.
                    oSuc.ConfigurationSite = new Core.DAL.ConfigurationSite();
                    oSuc.ConfigurationSite.Logotipo = nombreArchivo;
                    oSuc.ConfigurationSite.FechaModificacion = System.DateTime.Now;
                }

                // Submits every pending change the shared context is tracking, not only the one
                // made here.
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                // If the handler returns true, the original exception is rethrown with its stack;
                // otherwise the caller gets false.
                if (DataAccessExceptionHandler.HandleException(ref ex)) { throw; }
                return false;
            }
        }

        public static bool GuardaBg(string rfc, int idSucursal, string nombreArchivo, FenixDataClassesDataContext db)
        {
            try
            {
                var oSuc = new Sucursale();
                oSuc = (from sucursales in db.Sucursales
                        where sucursales.RFC == rfc && sucursales.IDSucursal == idSucursal
                        select sucursales).Single();

                if (oSuc.ConfigurationSite != null)
                {
                    oSuc.ConfigurationSite.BGImage = nombreArchivo;
                    oSuc.ConfigurationSite.FechaModificacion = System.DateTime.Now;
                }
                else
                {
                    oSuc.ConfigurationSite = new Core.DAL.ConfigurationSite();
                    oSuc.ConfigurationSite.BGImage = nombreArchivo;
                    oSuc.ConfigurationSite.FechaModificacion = System.DateTime.Now;
                }

                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex)) { throw; }
                return false;
            }
        }

        public static bool GuardaTema(string rfc, int idSucursal, short idTema, FenixDataClassesDataContext db)
        {
            try
            {
                var oSuc = new Sucursale();
                oSuc = (from sucursales in db.Sucursales
                        where sucursales.RFC == rfc && sucursales.IDSucursal == idSucursal
                        select sucursales).Single();

                if (oSuc.ConfigurationSite != null)
                {
                    // The short is narrowed to byte with no range check, so in an unchecked
                    // context 300 is stored as 44.
                    oSuc.ConfigurationSite.IDTema = (byte)idTema;
                    oSuc.ConfigurationSite.FechaModificacion = System.DateTime.Now;
                }
                else
                {
                    oSuc.ConfigurationSite = new Core.DAL.ConfigurationSite();
                    oSuc.ConfigurationSite.IDTema = (byte)idTema;
                    oSuc.ConfigurationSite.FechaModificacion = System.DateTime.Now;
                }

                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex)) { throw; }
                return false;
            }
        }
    }
}
