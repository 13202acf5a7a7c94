/*
 * Static data-access helpers that read and change rows of a company, keyed by RFC and, where they
 * apply, by IDSucursal, through a LINQ to SQL context supplied by the caller. Each method runs its
 * own query and, when it changes data, calls SubmitChanges on that same context, so pending
 * changes the caller already queued are submitted too. The counting methods turn any error into 0.
 * Most other methods pass the exception to DataAccessExceptionHandler: when it returns true the
 * exception is rethrown, and otherwise the method returns false, null or 0. Series rows
 * (EmpresaSeries) are looked up by RFC and Serie only, and the XML column Opcionales holds a list
 * of "opcional" elements that several methods edit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Data.Linq;
using System.Data.SqlTypes;
using System.Xml.XPath;
using System.Xml.Linq;

using Core.Common.ExceptionHandlers;
using System.Runtime.InteropServices;

namespace Core.DAL.DE
{
	/// <summary>
	/// Holds no state; every method works only through the context passed in.
	/// </summary>
	[ComVisible (true)]
	public class Sucursal
	{
	/// <summary>
	/// Counts Comprobantes rows for the RFC whose Status is 0; because every exception also yields
	/// 0, a result of 0 can mean either no rows or a failed query.
	/// </summary>
	public static int ObtieneNumeroComprobantesActivos(string rfc, FenixDataClassesDataContext db)
		{
			try
			{	
				int comp = db.Comprobantes.Where(empC => empC.RFC == rfc && empC.Status == 0).Count();
				return comp;
			}
			catch (Exception)
			{
				return 0;
			}
		}
		
		/// <summary>
		/// Same count as above but for Status 1, with the same 0-on-error behaviour.
		/// </summary>
		public static int ObtieneNumeroComprobantesCancelados(string rfc, FenixDataClassesDataContext db)
		{
			try
			{	
				int comp = db.Comprobantes.Where(empC => empC.RFC == rfc && empC.Status == 1).Count();
				return comp;
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// Counts every Retenciones row for the RFC, with no status filter.
		/// </summary>
		public static int ObtieneNumeroRetenciones(string rfc, FenixDataClassesDataContext db)
		{
			try
			{	
				int comp = db.Retenciones.Where(empC => empC.RFC == rfc).Count();
				return comp;
			}
			catch (Exception)
			{
				return 0;
			}
		}
		
		/// <summary>
		/// Counts Comprobantes rows with no Status filter, so for a given RFC it is never smaller
		/// than the Status 0 and Status 1 counts added together.
		/// </summary>
		public static int ObtieneNumeroComprobantes(string rfc, FenixDataClassesDataContext db)
		{
			try
			{	
				int comp = db.Comprobantes.Where(empC => empC.RFC == rfc).Count();
				return comp;
			}
			catch (Exception)
			{
				return 0;
			}
		}

		public static int ObtieneNumeroTimbres(string rfc, FenixDataClassesDataContext db)
		{
			try
			{
				
				// SingleOrDefault yields 0 when the RFC has no EmpresaTimbres row; two or more
				// rows throw, and the catch also returns 0.
				int numTim = db.EmpresaTimbres.Where(empT => empT.RFC == rfc).Select(empT => empT.TimbresDisponibles).SingleOrDefault();
				return numTim;
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// Reports its outcome as the strings "OK" or "NO" rather than as a bool.
		/// </summary>
		public static string InsertaCorreoRecepcion(string rfc, short idSucursal, string correo, string rutaExe, FenixDataClassesDataContext db)
		{
			try
			{
				Sucursale suc = new Sucursale();
			    // Single throws when no row, or more than one row, matches the RFC and IDSucursal
			    // pair, and that ends in "NO".
			    suc = db.Sucursales.Where(sucursales => sucursales.RFC == rfc && sucursales.IDSucursal == idSucursal).Single();
				suc.CorreoRecepcion = correo;
				// KeepCurrentValues reloads the row from the database but keeps the new
				// CorreoRecepcion, so the submit writes the mail over current data.
				db.Refresh(RefreshMode.KeepCurrentValues, suc);
				db.SubmitChanges();
				return "OK";
			}
			catch
			{
				return "NO";
			}
		}

		public static string ObtieneCorreoRecepcion(string rfc, short idSucursal, FenixDataClassesDataContext db)
		{
			try
			{
			    // Returns null both when the row is missing and when the column itself is null, so
			    // callers can't tell these cases apart.
			    string correo = db.Sucursales.Where(sucursales => sucursales.RFC == rfc && sucursales.IDSucursal == idSucursal).Select(sucursales => sucursales.CorreoRecepcion).Single();
				return correo;
			}
			catch (Exception)
			{
				return null;
			}
		}

		public static bool ExisteClienteSucursal(string rfc, short idSucursal, string rfcCliente, FenixDataClassesDataContext db)
		{
			try
			{	
				// True only when a SucursalClienteProveedores row links this RFC and IDSucursal to
				// rfcCliente as RFCCP.
				if(db.SucursalClienteProveedores.Any(s => s.RFC == rfc && s.IDSucursal == idSucursal && s.RFCCP == rfcCliente))
					return true;
				else
					return false;
			}
			catch (Exception ex)
			{
				// The shared handler decides whether the error propagates; when it doesn't, the
				// method reports "not found".
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return false;
			}
		}
		
		public static void InsertaDisenos(string rfc, short idSucursal, string idDiseño, byte tipoDoc, FenixDataClassesDataContext db)
		{
			try
			{
			    // Inserts only when no row already has the same RFC, IDSucursal, IDTipoDoc and
			    // Descripcion, so repeating a call with the same values changes nothing.
			    if(!db.SucursalDisenos.Any(r => r.RFC == rfc && r.IDSucursal == idSucursal && r.IDTipoDoc == tipoDoc && r.Descripcion == idDiseño))
				{
				    SucursalDiseno newRel = new SucursalDiseno();
				    newRel.RFC = rfc;
				    newRel.IDSucursal = idSucursal;
				    newRel.IDTipoDoc = tipoDoc;
				    newRel.Descripcion = idDiseño;
				    newRel.FechaModificacion = DateTime.Now;
				    db.SucursalDisenos.InsertOnSubmit(newRel);
				    db.SubmitChanges();
				}
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
			}
		}

		public static System.Collections.IEnumerable ObtieneDisenosSucursal(string rfc, short idSucursal, FenixDataClassesDataContext db)
		{
			try
			{
			    // The query is deferred: it runs when the caller enumerates the result, so the
			    // context must still be usable then. Errors raised at that point are not caught
			    // here. TipoDocumento comes from the CatTipoDocumento association.
			    var disenosTotales = from disenos in db.SucursalDisenos.Where(disenos => disenos.RFC == rfc && disenos.IDSucursal == idSucursal)
									 select new
									    {
											IdTipoDocumento = disenos.IDTipoDoc,
											TipoDocumento = disenos.CatTipoDocumento.Descripcion,
											Diseño = disenos.Descripcion
									    };
					return disenosTotales;

			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return null;
			}
		}

		public static bool EliminaDisenoSucursal(string rfc, short idSucursal, byte idTipoDoc, string descripcion, FenixDataClassesDataContext db)
		{
			try
			{
			    // Single needs exactly one matching row; zero or several matches go to the catch,
			    // which returns false unless the handler rethrows.
			    var disenos = db.SucursalDisenos.Where(sucDiseno => sucDiseno.RFC == rfc && sucDiseno.IDSucursal == idSucursal && sucDiseno.IDTipoDoc == idTipoDoc && sucDiseno.Descripcion == descripcion).Single();
				db.SucursalDisenos.DeleteOnSubmit(disenos);
				db.SubmitChanges();	    
				return true;
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return false;
			}
		}

		public static void IncrementaFolio(string rfc, short idSucursal, string serie, FenixDataClassesDataContext db)
		{
			try
			{
				EmpresaSery series = db.EmpresaSeries.Where(empSeries => empSeries.RFC == rfc && empSeries.Serie == serie).Single();
				// OverwriteCurrentValues reloads the stored Folio before adding one, so a stored
				// 41 becomes 42 even if this context held an older copy.
				db.Refresh(RefreshMode.OverwriteCurrentValues, series);
				series.Folio = series.Folio + 1;
				series.FechaModificacion = DateTime.Now;
				db.SubmitChanges();
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
			}
		}

		/// <summary>
		/// Reads the current Folio of the series without changing it; IncrementaFolio is the method
		/// that advances it.
		/// </summary>
		public static long ObtieneFolio(string rfc, short idSucursal, string serie, FenixDataClassesDataContext db)
		{
			try
			{
				EmpresaSery series = db.EmpresaSeries.Where(empSeries => empSeries.RFC == rfc && empSeries.Serie == serie).Single();
				return series.Folio;
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return 0;
			}
		}

		public static bool ValidaPrefijo(string rfc, string prefijo, FenixDataClassesDataContext db)
		{
			try
			{
				// Returns true when no row of this RFC uses the prefix. It returns false when the
				// prefix is taken and also after a handled error, so false does not always mean
				// taken.
				if (!db.Sucursales.Any(u => u.RFC == rfc && u.PrefijoSucursal == prefijo))
					return true;
				else
					return false;
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return false;
			}
		}

		/// <summary>
		/// Works as an upsert: it updates the single SucursalAdicionales row of the pair if one
		/// exists, and inserts one otherwise. Both paths stamp FechaModificacion with DateTime.Now.
		/// </summary>
		public static bool InsertaAdicionales(string rfc, short idSucursal, string noAutorizacion, DateTime fechaAutorizacion, FenixDataClassesDataContext db)
		{
			try
			{
				if (db.SucursalAdicionales.Any(u => u.RFC == rfc && u.IDSucursal == idSucursal))
				{
				    SucursalAdicionale adicional = new SucursalAdicionale();
                    
                    // Single throws if the Any check matched more than one row, and the outer
                    // catch then returns false.
                    adicional = db.SucursalAdicionales.Where(adicionales => adicionales.RFC == rfc && adicionales.IDSucursal == idSucursal).Single();
                    adicional.NoAutorizacion = noAutorizacion;
                    adicional.FechaAutorizacion = fechaAutorizacion;
                    adicional.FechaModificacion = DateTime.Now;
                    // Keeps the authorization values just set while reloading the other columns
                    // from the database.
                    db.Refresh(RefreshMode.KeepCurrentValues, adicional);
                    db.SubmitChanges();
					return true;
				}
				else
				{
					SucursalAdicionale adicional = new SucursalAdicionale();
                    adicional.RFC = rfc;
                    adicional.IDSucursal = idSucursal;
                    adicional.NoAutorizacion = noAutorizacion;
                    adicional.FechaAutorizacion = fechaAutorizacion;
                    adicional.FechaModificacion = DateTime.Now;
                    db.SucursalAdicionales.InsertOnSubmit(adicional);
				    db.SubmitChanges();
				    return true;
				}
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return false;
			}
		}

		public static short ObtenIDSucursalDePrefijo(string rfc, string prefixSucursal, FenixDataClassesDataContext db)
		{
			try
			{
			    // SingleOrDefault yields 0 when no row has the prefix; several matches throw, and
			    // the catch rethrows them unchanged without the shared handler.
			    return db.Sucursales.Where(suc => suc.RFC == rfc && suc.PrefijoSucursal == prefixSucursal).Select(suc => suc.IDSucursal).SingleOrDefault();
			}
			catch
			{
				throw;
			}
		}

		public static bool InsertaSerie(string rfc, short idSucursal, string serie, FenixDataClassesDataContext db)
		{
			try
			{
				//Si solo se modifica el estatus y la serie existe, solo actualizo el registro
				if (db.EmpresaSeries.Where(r=>r.RFC==rfc).Where(r => r.Serie == serie).Count() > 0)
				{
					// Reactivating an existing series keeps its stored Folio, so numbering
					// continues from where it stopped.
					EmpresaSery series = db.EmpresaSeries.Where(empSeries => empSeries.RFC == rfc && empSeries.Serie == serie).Single();
					series.Activo = true;
					db.Refresh(RefreshMode.KeepCurrentValues, series);
					db.SubmitChanges();
				}
				//Si la serie no existe agrego una nueva
				else
				{
					// Single requires exactly one Empresas row for the RFC; otherwise nothing is
					// added and false is returned after the handler.
					Core.DAL.Empresa emp = db.Empresas.Where(empresa => empresa.RFC == rfc).Single();
					// A new series starts at Folio 1 and is active.
					EmpresaSery serieActual = new EmpresaSery
												  {
													  RFC = rfc,
													  Serie = serie,
													  Folio = 1,
													  Activo = true,
													  FechaModificacion = DateTime.Now
												  };
			        // The series is added through the company's EmpresaSeries collection, so
			        // SubmitChanges inserts it as a child of that Empresa.
			        emp.EmpresaSeries.Add(serieActual);
					db.Refresh(RefreshMode.KeepCurrentValues, emp);
					db.SubmitChanges();					
				}
				return true;
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return false;
			}
		}

		public static bool EliminaSerie(string rfc, short idSucursal, string serie, FenixDataClassesDataContext db)
		{
			try
			{
			    EmpresaSery series = new EmpresaSery();
			    // Deactivating only sets Activo to false and keeps the row, so a later
			    // InsertaSerie with the same Serie revives it with its old Folio.
			    series = db.EmpresaSeries.Where(s => s.RFC == rfc && s.Serie == serie).Single();
				series.Activo = false;
				series.FechaModificacion = DateTime.Now;
				db.Refresh(RefreshMode.KeepCurrentValues, series);
				db.SubmitChanges();
				return true;
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return false;
			}
		}



		public static SucursalAdicionale ObtieneAdicionales(string rfc, short idSucursal, FenixDataClassesDataContext db)
		{
			try
			{
			    // Returns null when the pair has no SucursalAdicionales row.
			    SucursalAdicionale adicional = db.SucursalAdicionales.Where(a => a.RFC == rfc && a.IDSucursal == idSucursal).SingleOrDefault();
				return adicional;
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return null;
			}
		}

		public static Sucursale ObtieneSucursal(Sucursale entSucursal, FenixDataClassesDataContext db)
		{
			try
			{
				Sucursale sucursal = new Sucursale();
				// Reads only RFC and IDSucursal from the argument; the returned entity is the
				// tracked row, not the argument.
				sucursal = db.Sucursales.Where(sucursales => sucursales.RFC == entSucursal.RFC && sucursales.IDSucursal == entSucursal.IDSucursal).Single();
				return sucursal;
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return null;
			}
		}

		public static string[] ObtieneSucursalDatosComprobante(string rfc, string serie, long folio, FenixDataClassesDataContext db)
		{
			try
			{
				string[] sucursal = new string[2];
				// Finds the ComprobanteEmisions row by RFC, Serie and Folio and follows its
				// SucursalUsuario to the Sucursale. The result is {IDSucursal as text,
				// PrefijoSucursal}, for example {"3", "ABC"}.
				Core.DAL.SucursalUsuario sucUsuario = db.ComprobanteEmisions.Where(cmp => cmp.RFC == rfc && cmp.Serie == serie && cmp.Folio == folio).Select(cmp => cmp.SucursalUsuario).SingleOrDefault();
				sucursal[0] = sucUsuario.Sucursale.IDSucursal.ToString();
				sucursal[1] = sucUsuario.Sucursale.PrefijoSucursal;
				return sucursal;
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return null;
			}
		}

		public static bool InsertaSucursal(DAL.Sucursale entSucursal, Usuario entUsuario, FenixDataClassesDataContext db, bool asignaConsola)
		{
			try
			{
				// Reading the highest ID and all the inserts share one transaction. Complete is
				// called before the return leaves the block; an exception thrown earlier lets
				// disposal roll everything back.
				using (TransactionScope myTrans = new TransactionScope())
				{
					//Coloco el ID SUCURSAL
					short noSucursal = db.Sucursales.Where(s => s.RFC == entSucursal.RFC).Select(s => s.IDSucursal).Max();
					// The new ID is the RFC's highest IDSucursal plus one; for example, existing
					// IDs 1, 2 and 3 give 4.
					noSucursal++;

					entSucursal.IDSucursal = noSucursal;
					// Only the first entry of the user's SucursalUsuarios receives the new ID, so
					// the caller must supply at least one.
					entUsuario.SucursalUsuarios[0].IDSucursal = noSucursal;
					// Each new Sucursale gets its own ConfigurationSite with theme ID 12.
					entSucursal.ConfigurationSite = new DAL.ConfigurationSite();
					entSucursal.ConfigurationSite.IDTema = 12;
					entSucursal.ConfigurationSite.FechaModificacion = DateTime.Now;
					//si la variable ASIGNACONSOLA es true, a la nueva sucursal
					//se le asigna el usuario CONSOLA
					if (asignaConsola)
					{
						// SingleOrDefault leaves userConsola null when no user is named "Consola".
						Usuario userConsola = db.Usuarios
							.Where(a => a.Username == "Consola").SingleOrDefault();
						Core.DAL.SucursalUsuario asignaUserConsola = new Core.DAL.SucursalUsuario();
						asignaUserConsola.IDRol = "SPRADMIN";
						asignaUserConsola.RFC = entSucursal.RFC;
						asignaUserConsola.IDSucursal = 1;
						asignaUserConsola.Username = "Consola";
						asignaUserConsola.Sucursale = entSucursal;
						asignaUserConsola.Usuario = userConsola;
						asignaUserConsola.FechaModificacion = DateTime.Now;
						db.SucursalUsuarios.InsertOnSubmit(asignaUserConsola);
					}
					// All queued inserts, including the optional Consola link, are written by this
					// single SubmitChanges inside the transaction.
					db.Usuarios.InsertOnSubmit(entUsuario);
					db.Direcciones.InsertOnSubmit(entSucursal.Direccione);
					db.Sucursales.InsertOnSubmit(entSucursal);
					db.SubmitChanges();
					myTrans.Complete();
					return true;
				}
			}
			catch (Exception ex)
			{
				// An error whose message mentions an existing object or a duplicate key means
				// nothing was saved, so the call returns false.
				if (ex.Message.Contains("already exists") || ex.Message.Contains("duplicate key"))
					return false;
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return false;
			}
		}
		
		public static bool ActualizaSucursal(DAL.Sucursale entSucursal, FenixDataClassesDataContext db)
		{
			try
			{
			    Sucursale suc = new Sucursale();
			    // Copies only the editable fields listed below onto the tracked row. Keys,
			    // CorreoRecepcion and Opcionales are left as they are, and FechaModificacion comes
			    // from the caller rather than from DateTime.Now.
			    suc = db.Sucursales.Where(sucursales => sucursales.RFC == entSucursal.RFC && sucursales.IDSucursal == entSucursal.IDSucursal).Single();
				suc.PrefijoSucursal = entSucursal.PrefijoSucursal;
				suc.Nombre = entSucursal.Nombre;
				suc.Descripcion = entSucursal.Descripcion;
				suc.NumDecimales = entSucursal.NumDecimales;
				suc.Contacto = entSucursal.Contacto;
				suc.FechaModificacion = entSucursal.FechaModificacion;
				// Both the stored row and the argument need a non-null Direccione, or the catch
				// path is taken.
				suc.Direccione.Calle = entSucursal.Direccione.Calle;
				suc.Direccione.NoExterior = entSucursal.Direccione.NoExterior;
				suc.Direccione.NoInterior = entSucursal.Direccione.NoInterior;
				suc.Direccione.CP = entSucursal.Direccione.CP;
				suc.Direccione.Colonia = entSucursal.Direccione.Colonia;
				suc.Direccione.Municipio = entSucursal.Direccione.Municipio;
				suc.Direccione.Estado = entSucursal.Direccione.Estado;
				suc.Direccione.Localidad = entSucursal.Direccione.Localidad;
				suc.Direccione.Referencia = entSucursal.Direccione.Referencia;
				suc.Direccione.FechaModificacion = entSucursal.Direccione.FechaModificacion;
				db.Refresh(RefreshMode.KeepCurrentValues, suc);
				db.SubmitChanges();
				return true;
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return false;
			}
		}

		public static IEnumerable<SucursalDiseno> ObtieneDisenosDocumento(string rfc, short idSucursal, short idTipoDoc, FenixDataClassesDataContext db)
		{
			try
			{
			    IEnumerable<SucursalDiseno> disenos;
			    
			    // Returns a deferred query, like ObtieneDisenosSucursal; filtering happens when
			    // the caller enumerates it.
			    disenos = db.SucursalDisenos.Where(d => d.RFC == rfc && d.IDSucursal == idSucursal && d.IDTipoDoc == idTipoDoc);
			    return disenos;
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return null;
			}
		}

		public static int ObtieneOpcionalesCount(string rfc, short idSucursal, FenixDataClassesDataContext db)
		{
			try
			{
				int opCount;
				Sucursale sucursal;
			    
			    // Opcionales is an XElement column; every descendant named "opcional" at any depth
			    // is counted, so a root holding two opcional elements gives 2.
			    sucursal = db.Sucursales.Where(suc => suc.RFC == rfc && suc.IDSucursal == idSucursal).Single();
				
				// A null column counts as 0 rather than as an error.
				if (sucursal.Opcionales != null)
				{
				    opCount = sucursal.Opcionales.Descendants("opcional").Count();
				}
				else
				{
					opCount = 0;
				}
				
				
				return opCount;
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return 0;
			}
		}

		public static System.Collections.IEnumerable ObtieneOpcionales(string rfc, short idSucursal, FenixDataClassesDataContext db)
		{
			try
			{
				Sucursale sucursal;
				System.Collections.IEnumerable opcionales;
				
				sucursal = db.Sucursales.Where(suc => suc.RFC == rfc && suc.IDSucursal == idSucursal).Single();
				
				if (sucursal.Opcionales != null)
				{
				    // Projects each element's text into an object with one Opcional property; a
				    // null column returns null instead of an empty sequence.
				    opcionales = from opc in sucursal.Opcionales.Descendants("opcional")
				                 select new {Opcional = opc.Value};
				    return opcionales;
				}
				else
				{
				    return null;
				}				
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return null;
			}
		}

		public static bool InsertaOpcional(string rfc, short idSucursal, string opcional, FenixDataClassesDataContext db)
		{
			try
			{
				Sucursale sucursal;
				
				sucursal = db.Sucursales.Where(suc => suc.RFC == rfc && suc.IDSucursal == idSucursal).Single();
				
				if (sucursal.Opcionales == null)
				{
					// The first insert into a null column creates the root "opcionales" element.
					sucursal.Opcionales = new XElement("opcionales");
				}
				// There is no duplicate check, so adding the same text twice stores two elements.
				sucursal.Opcionales.Add(new XElement("opcional", opcional));
				// Keeps the edited XML while reloading the row, so the submit writes the new list.
				db.Refresh(RefreshMode.KeepCurrentValues, sucursal);
				db.SubmitChanges();
				return true;
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return false;
			}
		}







	    public static bool EliminaOpcional(string rfc, short idSucursal, string opcional, FenixDataClassesDataContext db)
		{
			try
			{
				Sucursale sucursal;
				XElement elementoOpcional;
				
				sucursal = db.Sucursales.Where(suc => suc.RFC == rfc && suc.IDSucursal == idSucursal).Single();
				// Placeholder element that is used when no "opcional" element has the given text.
				elementoOpcional = new XElement("Remove");
				
				// Compares text exactly, with case, and removes only the first match when several
				// elements share the same value.
				foreach (var consulta in sucursal.Opcionales.Descendants("opcional"))
				{
					if (consulta.Value.Equals(opcional))
					{
						elementoOpcional = consulta;
						break;
					}
				}
				elementoOpcional.Remove();
				db.Refresh(RefreshMode.KeepCurrentValues, sucursal);
				db.SubmitChanges();
				return true;
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return false;
			}
		}

		/// <summary>
		/// Sucursales de la empresa, por numero de sucursal.
		/// </summary>
		public static System.Collections.IEnumerable ObtieneSucursales(string rfc, FenixDataClassesDataContext db)
		{
			try
			{
				// ToList runs the query before returning, unlike the deferred design queries, so
				// the result no longer needs the context.
				var sucursales = (from sucursal in db.Sucursales
								  where sucursal.RFC == rfc
								  orderby sucursal.IDSucursal
								  select new
								  {
									  sucursal.IDSucursal,
									  sucursal.PrefijoSucursal,
									  sucursal.Nombre,
									  sucursal.Descripcion
								  }).ToList();
				return sucursales;
			}
			catch (Exception ex)
			{
				if (DataAccessExceptionHandler.HandleException(ref ex))
					throw;
				return null;
			}
		}
	}
}
