/*
 * Exposes branch tax records (federal and local) to the business layer by forwarding each call to
 * one of two data layers: DAL.DE.Impuestos over FenixDataClassesDataContext, or
 * DAL33.DE.DataMethods over the DAL33 context. The class holds no fields. The only shared state is
 * the data context that the caller passes into every method, and this code neither creates nor
 * disposes it, so the caller controls its lifetime and any commit. ValidaImpuestoFederal33 is the
 * only method with logic of its own. It reads the c_TasaOCuota catalog once per call and checks a
 * federal tax record against it before the record would be inserted or updated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Core.Common.ExceptionHandlers;
using Core.DAL;

namespace Core.BL.BE
{
    /// <summary>
    /// Business wrapper over the tax data methods. Each method passes DAL errors to
    /// BusinessLogicExceptionHandler and, when the handler does not ask for a rethrow, returns a
    /// default (null, false or an error list) instead of failing.
    /// </summary>
    internal class Impuestos
    {
        /// <summary>
        /// Looks up a single local tax by RFC, branch and local-tax id, using the context supplied
        /// by the caller.
        /// </summary>
        internal static SucursalImpuestosLocale ObtenImpuestoLocal(string rfc, short idSucursal, int idImpuestoLocal, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Impuestos.ObtenImpuestoLocal(rfc, idSucursal, idImpuestoLocal, db);
            }
            catch (Exception ex)
            {
                // The handler decides the outcome. A true result rethrows the original exception
                // with its stack intact, and false swallows it, so callers must accept a null
                // result.
                bool rethrow = false;
                // HandleException receives the exception by reference and may replace it. The bare
                // throw on the next line still rethrows the exception that was originally caught,
                // not any replacement the handler assigned to ex.
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                // Null covers both a record the DAL could not find, if it returns null for that,
                // and a swallowed error. The caller cannot tell these apart.
                return null;
            }
        }
  
        /// <summary>
        /// Returns null, not an empty sequence, when the DAL error is handled and swallowed.
        /// </summary>
        internal static IEnumerable<SucursalImpuestosFederale> ObtieneImpuestosFederales(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                // The DAL result is handed back as is. If it is lazily evaluated, any exception
                // raised later while the caller enumerates it happens outside this try and never
                // reaches the handler.
                return DAL.DE.Impuestos.ObtieneImpuestosFederales(rfc, idSucursal, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return null;
            }
        }

        internal static IEnumerable<SucursalImpuestosLocale> ObtieneImpuestosLocales(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                // Same shape as the federal listing but returns local tax rows. It also returns
                // null, not an empty sequence, after a swallowed error.
                return DAL.DE.Impuestos.ObtieneImpuestosLocales(rfc, idSucursal, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return null;
            }
        }

        /// <summary>
        /// Takes an int branch id, unlike the short used by the other methods, because it forwards
        /// to the DAL33 context.
        /// </summary>
        internal static IEnumerable ObtieneImpuestos33(string rfc, int idSucursal, DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                // Only the catalog-era (DAL33) listing goes through DataMethods. The other
                // listings use DAL.DE.Impuestos.
                return DAL33.DE.DataMethods.ObtieneImpuestos33(rfc, idSucursal, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return null;
            }
        }

        /// <summary>
        /// Returns a non-generic IEnumerable, so callers must cast each element. The branch id is
        /// an int here even though this uses the same context as the short-based methods.
        /// </summary>
        internal static IEnumerable ObtieneImpuestos(string rfc, int idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Impuestos.ObtieneImpuestos(rfc, idSucursal, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return null;
            }
        }

        /// <summary>
        /// Returns false both when the DAL reports failure and when an exception is handled and
        /// swallowed. Callers cannot tell the two apart.
        /// </summary>
        internal static bool InsertaImpuestoFederal33(DAL33.SucursalImpuestosFederale entImpuestoFed, DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                // Passes the DAL33 insert result through unchanged. No validation happens here, so
                // ValidaImpuestoFederal33 has to be called separately before inserting.
                return DAL33.DE.DataMethods.InsertaImpuestoFederal33(entImpuestoFed, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return false;
            }
        }

        /// <summary>
        /// Regresa una lista de errores en caso de que el impuesto no sea válido de acuerdo al catálogo c_TasaOCuota
        /// </summary>
        /// <param name="entImpuestoFed"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        internal static List<string> ValidaImpuestoFederal33(DAL33.SucursalImpuestosFederale entImpuestoFed, DAL33.Fenix33DataClassesDataContext db)
        {
            // Created outside the try so the catch block can reuse it for the generic error
            // message.
            List<string> listaErrores = new List<string>();
            try
            {
                // Each flag means "this field is acceptable". A field left null is accepted up
                // front, so only captured values are checked against the catalog.
                bool ivaT = false, ivaR = false, isr = false, ieps = false, iepsR = false, iepsCuotaT = false, iepsCuotaR = false;
                // A null field means the tax was not captured. Its flag is set now, so the scan
                // below never dereferences that field's Value.
                if (entImpuestoFed.IvaT == null)
                    ivaT = true;
                if (entImpuestoFed.IvaR == null)
                    ivaR = true;
                if (entImpuestoFed.ISR == null)
                    isr = true;
                if (entImpuestoFed.IEPS == null)
                    ieps = true;
                if (entImpuestoFed.IEPSR == null)
                    iepsR = true;
                if (entImpuestoFed.IEPSTCuota == null)
                    iepsCuotaT = true;
                if (entImpuestoFed.IEPSRCuota == null)
                    iepsCuotaR = true;

                // Every catalog row is scanned, and a flag only moves from false to true. One
                // matching row is enough, and row order does not change the result. If the catalog
                // is empty, every non-null field is reported as invalid.
                var listaCatTasaCuota = DAL33.DE.DataMethods.ObtieneCatTasaOCuota(db);
                // Only rows whose trimmed description is exactly "IVA", "ISR" or "IEPS" are
                // considered. The comparison is case-sensitive, and rows for any other tax are
                // ignored.
                foreach (var catTasaCuota in listaCatTasaCuota)
                {

                    if (catTasaCuota.CatImpuesto.Descripcion.Trim().Equals("IVA"))
                    {
                        // Traslado and Retencion are tested independently, not as if/else. One
                        // catalog row flagged as both can satisfy IvaT and IvaR in the same pass.
                        if (catTasaCuota.Traslado)
                        {
                            // The guard skips comparisons once the field has matched. Because the
                            // flag starts true for nulls, it also ensures IvaT is non-null
                            // whenever Value is read.
                            if (!ivaT)
                            {
                                // A "Fijo" row is compared only against ValorMaximo, and its
                                // ValorMinimo is never read. Any other TipoRango text falls to the
                                // range branch.
                                if (catTasaCuota.TipoRango.Trim().Equals("Fijo"))
                                {
                                    // The catalog stores rates as fractions and the entity stores
                                    // percentages. A catalog value of 0.16 therefore matches IvaT
                                    // = 16.
                                    if (entImpuestoFed.IvaT.Value.Equals(catTasaCuota.ValorMaximo * 100))
                                        ivaT = true;
                                }
                                else
                                {
                                    // Any non-"Fijo" range is inclusive at both ends and is scaled
                                    // by 100 the same way.
                                    if (entImpuestoFed.IvaT.Value >= (catTasaCuota.ValorMinimo.Value * 100) && entImpuestoFed.IvaT.Value <= (catTasaCuota.ValorMaximo * 100))
                                        ivaT = true;
                                }
                            }
                        }
                        if (catTasaCuota.Retencion)
                        {
                            if (!ivaR)
                            {
                                if (catTasaCuota.TipoRango.Trim().Equals("Fijo"))
                                {
                                    if (entImpuestoFed.IvaR.Value.Equals(catTasaCuota.ValorMaximo * 100))
                                        ivaR = true;
                                }
                                else
                                {
                                    // Example: a range row with minimum 0 and maximum 0.16 accepts
                                    // IvaR = 10, because 0 ≤ 10 ≤ 16 after both bounds are
                                    // multiplied by 100.
                                    if (entImpuestoFed.IvaR.Value >= (catTasaCuota.ValorMinimo.Value * 100) && entImpuestoFed.IvaR.Value <= (catTasaCuota.ValorMaximo * 100))
                                        ivaR = true;
                                }
                            }
                        }
                    }
                    else if (catTasaCuota.CatImpuesto.Descripcion.Trim().Equals("ISR"))
                    {
                        // ISR rows are used whatever their Traslado or Retencion flags say. ISR
                        // has a single field, so any ISR catalog row can validate it.
                        if (!isr)
                        {
                            if (catTasaCuota.TipoRango.Trim().Equals("Fijo"))
                            {
                                // The same ×100 scaling applies. A fixed catalog value of 0.10
                                // matches ISR = 10.
                                if (entImpuestoFed.ISR.Value.Equals(catTasaCuota.ValorMaximo * 100))
                                    isr = true;
                            }
                            else
                            {
                                if (entImpuestoFed.ISR.Value >= (catTasaCuota.ValorMinimo.Value * 100) && entImpuestoFed.ISR.Value <= (catTasaCuota.ValorMaximo * 100))
                                    isr = true;
                            }
                        }
                    }
                    else if (catTasaCuota.CatImpuesto.Descripcion.Trim().Equals("IEPS"))
                    {
                        if (catTasaCuota.Traslado)
                        {
                            // Only "Tasa" rows are compared, as percentages, against IEPS.
                            // TipoFactor is not trimmed here, unlike TipoRango.
                            if (catTasaCuota.TipoFactor.Equals("Tasa"))
                            {
                                // IEPS percentage and IEPS cuota are separate fields with separate
                                // flags. A matching "Tasa" row does not satisfy the cuota field,
                                // and the reverse is also true.
                                if (!ieps)
                                {
                                    if (catTasaCuota.TipoRango.Trim().Equals("Fijo"))
                                    {
                                        if (entImpuestoFed.IEPS.Value.Equals(catTasaCuota.ValorMaximo * 100))
                                            ieps = true;
                                    }
                                    else
                                    {
                                        if (entImpuestoFed.IEPS.Value >= (catTasaCuota.ValorMinimo.Value * 100) && entImpuestoFed.IEPS.Value <= (catTasaCuota.ValorMaximo * 100))
                                            ieps = true;
                                    }
                                }

                            }
                            else
                            {
                                // Rows that are not "Tasa" are compared as cuotas, whatever the
                                // rate check gave.
                                if (!iepsCuotaT)
                                {
                                    // A non-"Tasa" row must also say exactly "Cuota" (untrimmed)
                                    // to be used. Rows with any other TipoFactor validate neither
                                    // IEPS field.
                                    if (catTasaCuota.TipoFactor.Equals("Cuota"))
                                    {
                                        if (catTasaCuota.TipoRango.Trim().Equals("Fijo"))
                                        {
                                            // Cuotas are absolute amounts, so they are compared
                                            // without the ×100 scaling used for rates.
                                            if (entImpuestoFed.IEPSTCuota.Value.Equals(catTasaCuota.ValorMaximo))
                                                iepsCuotaT = true;
                                        }
                                        else
                                        {
                                            // Example: a cuota range row with minimum 0 and
                                            // maximum 5 accepts IEPSTCuota = 3 as given. It would
                                            // reject 300, since no percentage scaling is applied.
                                            if (entImpuestoFed.IEPSTCuota.Value >= (catTasaCuota.ValorMinimo.Value) && entImpuestoFed.IEPSTCuota.Value <= (catTasaCuota.ValorMaximo))
                                                iepsCuotaT = true;
                                        }
                                    }
                                }
                            }
                        }
                        // Retención is evaluated even when the same row was already used for
                        // traslado. This mirrors the IVA handling.
                        if (catTasaCuota.Retencion)
                        {
                            // The retained IEPS uses the same "Tasa"/"Cuota" split as the
                            // transferred one, but it fills iepsR and iepsCuotaR instead.
                            if (catTasaCuota.TipoFactor.Equals("Tasa"))
                            {
                                if (!iepsR)
                                {
                                    if (catTasaCuota.TipoRango.Trim().Equals("Fijo"))
                                    {
                                        if (entImpuestoFed.IEPSR.Value.Equals(catTasaCuota.ValorMaximo * 100))
                                            iepsR = true;
                                    }
                                    else
                                    {
                                        if (entImpuestoFed.IEPSR.Value >= (catTasaCuota.ValorMinimo.Value * 100) && entImpuestoFed.IEPSR.Value <= (catTasaCuota.ValorMaximo * 100))
                                            iepsR = true;
                                    }
                                }

                            }
                            else
                            {
                                if (!iepsCuotaR)
                                {
                                    if (catTasaCuota.TipoFactor.Equals("Cuota"))
                                    {
                                        if (catTasaCuota.TipoRango.Trim().Equals("Fijo"))
                                        {
                                            // The retained cuota is compared unscaled against
                                            // ValorMaximo, in the same way as the transferred
                                            // cuota.
                                            if (entImpuestoFed.IEPSRCuota.Value.Equals(catTasaCuota.ValorMaximo))
                                                iepsCuotaR = true;
                                        }
                                        else
                                        {
                                            // The range check is inclusive at both ends, so a
                                            // value equal to ValorMinimo or ValorMaximo is
                                            // accepted.
                                            if (entImpuestoFed.IEPSRCuota.Value >= (catTasaCuota.ValorMinimo.Value) && entImpuestoFed.IEPSRCuota.Value <= (catTasaCuota.ValorMaximo))
                                                iepsCuotaR = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Errors are added in a fixed order: IVA T, IVA R, ISR, IEPS T, IEPS R, cuota T,
                // cuota R. An empty list means the record is valid.
                if (!ivaT)
                    listaErrores.Add("El IVA trasladado no es válido de acuerdo al catálogo del SAT c_TasaOCuota.");
                if (!ivaR)
                    listaErrores.Add("El IVA retenido no es válido de acuerdo al catálogo del SAT c_TasaOCuota.");
                // Each field is reported at most once, no matter how many catalog rows were
                // scanned, because only its final flag is read here.
                if (!isr)
                    listaErrores.Add("El ISR no es válido de acuerdo al catálogo del SAT c_TasaOCuota.");
                if (!ieps)
                    listaErrores.Add("El IEPS trasladado no es válido de acuerdo al catálogo del SAT c_TasaOCuota.");
                if (!iepsR)
                    listaErrores.Add("El IEPS retenido no es válido de acuerdo al catálogo del SAT c_TasaOCuota.");
                if (!iepsCuotaT)
                    listaErrores.Add("La cuota trasladada del IEPS no es válida de acuerdo al catálogo del SAT c_TasaOCuota.");
                if (!iepsCuotaR)
                    listaErrores.Add("La cuota retenida del IEPS no es válida de acuerdo al catálogo del SAT c_TasaOCuota.");

                // The caller checks for Count == 0 to accept the record. Each message names the
                // tax and the catalog so it can be shown directly to the user.
                return listaErrores;
            }
            catch (Exception ex)
            {
                // Covers failures while reading the catalog and while comparing, for example a
                // ValorMinimo without a value on a range row.
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                // Partial results are discarded, so the caller sees one generic message instead of
                // a mix.
                listaErrores.Clear();
                // When the handler swallows an error, the result is never empty, so a caller that
                // tests Count == 0 will treat the record as invalid rather than valid.
                listaErrores.Add("Error de validación, contacte al proveedor");
                return listaErrores;
            }
        }

        /// <summary>
        /// Inserts a federal tax through the non-catalog DAL. No catalog validation is applied on
        /// this path.
        /// </summary>
        internal static bool InsertaImpuestoFederal(SucursalImpuestosFederale entImpuestoFed, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Impuestos.InsertaImpuestoFederal(entImpuestoFed, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return false;
            }
        }

        /// <summary>
        /// Inserts a local tax row. The DAL's bool is returned unchanged, and a swallowed error
        /// also yields false.
        /// </summary>
        internal static bool InsertaImpuestoLocal(SucursalImpuestosLocale entImpuestoLoc, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Impuestos.InsertaImpuestoLocal(entImpuestoLoc, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return false;
            }
        }

        /// <summary>
        /// The record to update is identified by idImpuesto, rfc and idSucursal, which are passed
        /// separately from the entity that carries the new values.
        /// </summary>
        internal static bool ActualizaImpuestoFederal33(DAL33.SucursalImpuestosFederale entImpuestoFed, int idImpuesto, string rfc, short idSucursal, DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.ActualizaImpuestoFederal33(entImpuestoFed, idImpuesto, rfc, idSucursal, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return false;
            }
        }

        /// <summary>
        /// Non-catalog counterpart of ActualizaImpuestoFederal33, with identical arguments and the
        /// same false-on-error rule.
        /// </summary>
        internal static bool ActualizaImpuestoFederal(SucursalImpuestosFederale entImpuestoFed, int idImpuesto, string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Impuestos.ActualizaImpuestoFederal(entImpuestoFed, idImpuesto, rfc, idSucursal, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return false;
            }
        }

        /// <summary>
        /// Updates a local tax identified by id, RFC and branch. False can mean either a
        /// DAL-reported failure or a swallowed exception.
        /// </summary>
        internal static bool ActualizaImpuestoLocal(SucursalImpuestosLocale entImpuestoLocal, int idImpuesto, string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Impuestos.ActualizaImpuestoLocal(entImpuestoLocal, idImpuesto, rfc, idSucursal, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return false;
            }
        }

        /// <summary>
        /// Deletes a federal tax by id, RFC and branch. Any outcome beyond the returned bool
        /// depends on the DAL and the caller's context.
        /// </summary>
        internal static bool EliminaImpuestoFederal(int idImpuesto, string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Impuestos.EliminaImpuestoFederal(idImpuesto, rfc, idSucursal, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return false;
            }
        }

        /// <summary>
        /// Local counterpart of EliminaImpuestoFederal, with the same key arguments and the same
        /// false-on-error behaviour.
        /// </summary>
        internal static bool EliminaImpuestoLocal(int idImpuesto, string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Impuestos.EliminaImpuestoLocal(idImpuesto, rfc, idSucursal, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return false;
            }
        }
    }
}
