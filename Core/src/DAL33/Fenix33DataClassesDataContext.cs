/*
 * Opens a LINQ to SQL context over the attribute-mapped entity classes. Each Table property asks
 * the base DataContext for the table of its entity type when read. The three stored-procedure
 * wrappers hand their arguments to ExecuteMethodCall, which takes the procedure and parameter
 * names from the attributes on the calling method. One static mapping source is shared by every
 * instance of this context.
 */
#pragma warning disable 1591

namespace Core.DAL33
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System;

	/// <summary>
	/// The context of the CFDI 3.3/4.0 tables. It maps the same database as
	/// Core.DAL.FenixDataClassesDataContext, and the Facade opens both on one connection string.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="FenixDemo")]
	[global::System.Runtime.InteropServices.ComVisible(true)]
	public class Fenix33DataClassesDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Shared across instances so the attribute model, which the mapping source builds by
		/// reflection over the entity types, is reused rather than rebuilt for each new context.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		/// <summary>
		/// The string goes straight to DataContext, which accepts a connection string or a database
		/// file path; no connection is opened until the first query or call.
		/// </summary>
		public Fenix33DataClassesDataContext(string connection) :
			base(connection, mappingSource)
		{
		}


		/// <summary>
		/// DataContext keeps one Table instance per entity type, so reading these properties
		/// repeatedly returns the same table and costs no query.
		/// </summary>
		public System.Data.Linq.Table<CatFormaPago> CatFormaPagos { get { return this.GetTable<CatFormaPago>(); } }

		public System.Data.Linq.Table<CatMetodoPago> CatMetodoPagos { get { return this.GetTable<CatMetodoPago>(); } }

		public System.Data.Linq.Table<CatMonedasSAT> CatMonedasSATs { get { return this.GetTable<CatMonedasSAT>(); } }

		public System.Data.Linq.Table<CatPaisesSAT> CatPaisesSATs { get { return this.GetTable<CatPaisesSAT>(); } }

		public System.Data.Linq.Table<CatRegimene> CatRegimenes { get { return this.GetTable<CatRegimene>(); } }

		public System.Data.Linq.Table<CatTasaCuota> CatTasaCuotas { get { return this.GetTable<CatTasaCuota>(); } }

		public System.Data.Linq.Table<CatTipoRelacion> CatTipoRelacions { get { return this.GetTable<CatTipoRelacion>(); } }

		public System.Data.Linq.Table<CatUsoCFDI> CatUsoCFDIs { get { return this.GetTable<CatUsoCFDI>(); } }

		public System.Data.Linq.Table<ComprobanteCancelacion> ComprobanteCancelacions { get { return this.GetTable<ComprobanteCancelacion>(); } }

		public System.Data.Linq.Table<ComprobanteEmision> ComprobanteEmisions { get { return this.GetTable<ComprobanteEmision>(); } }

		public System.Data.Linq.Table<ComprobanteRelacion> ComprobanteRelacions { get { return this.GetTable<ComprobanteRelacion>(); } }

		public System.Data.Linq.Table<Comprobante> Comprobantes { get { return this.GetTable<Comprobante>(); } }

		public System.Data.Linq.Table<Direccione> Direcciones { get { return this.GetTable<Direccione>(); } }

		public System.Data.Linq.Table<EmpresaSolicitudesCancelacion> EmpresaSolicitudesCancelacions { get { return this.GetTable<EmpresaSolicitudesCancelacion>(); } }

		public System.Data.Linq.Table<Empresa> Empresas { get { return this.GetTable<Empresa>(); } }

		public System.Data.Linq.Table<InfoCancelacion> InfoCancelacion { get { return this.GetTable<InfoCancelacion>(); } }

		public System.Data.Linq.Table<SucursalCertificado> SucursalCertificados { get { return this.GetTable<SucursalCertificado>(); } }

		public System.Data.Linq.Table<SucursalClienteProveedores> SucursalClienteProveedores { get { return this.GetTable<SucursalClienteProveedores>(); } }

		public System.Data.Linq.Table<SucursalClienteProveedoresDir> SucursalClienteProveedoresDirs { get { return this.GetTable<SucursalClienteProveedoresDir>(); } }

		public System.Data.Linq.Table<SucursalClienteVerificaciones> SucursalClienteVerificaciones { get { return this.GetTable<SucursalClienteVerificaciones>(); } }

		public System.Data.Linq.Table<SucursalCuentasBancaria> SucursalCuentasBancarias { get { return this.GetTable<SucursalCuentasBancaria>(); } }

		public System.Data.Linq.Table<SucursalImpuestosFederale> SucursalImpuestosFederales { get { return this.GetTable<SucursalImpuestosFederale>(); } }

		public System.Data.Linq.Table<SucursalImpuestosLocale> SucursalImpuestosLocales { get { return this.GetTable<SucursalImpuestosLocale>(); } }

		public System.Data.Linq.Table<SucursalImpuestosLocalesProducto> SucursalImpuestosLocalesProductos { get { return this.GetTable<SucursalImpuestosLocalesProducto>(); } }

		public System.Data.Linq.Table<SucursalPago> SucursalPagos { get { return this.GetTable<SucursalPago>(); } }

		public System.Data.Linq.Table<SucursalPagosPendiente> SucursalPagosPendientes { get { return this.GetTable<SucursalPagosPendiente>(); } }

		public System.Data.Linq.Table<SucursalProductos> SucursalProductos { get { return this.GetTable<SucursalProductos>(); } }

		public System.Data.Linq.Table<SucursalUsuario> SucursalUsuarios { get { return this.GetTable<SucursalUsuario>(); } }

		public System.Data.Linq.Table<Sucursale> Sucursales { get { return this.GetTable<Sucursale>(); } }

		public System.Data.Linq.Table<Usuario> Usuarios { get { return this.GetTable<Usuario>(); } }

		public System.Data.Linq.Table<c_Exportacion> c_Exportacion { get { return this.GetTable<c_Exportacion>(); } }

		public System.Data.Linq.Table<c_Meses> c_Meses { get { return this.GetTable<c_Meses>(); } }

		public System.Data.Linq.Table<c_ObjetoImp> c_ObjetoImp { get { return this.GetTable<c_ObjetoImp>(); } }

		public System.Data.Linq.Table<c_Periodicidad> c_Periodicidad { get { return this.GetTable<c_Periodicidad>(); } }

		/// <summary>
		/// Queues every client of the branch in SucursalClienteVerificaciones, so that the
		/// verification service fetches its fiscal data.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.SolicitaDatosFiscalesClientes")]
		public int SolicitaDatosFiscalesClientes([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RFCEmisor", DbType="VarChar(13)")] string rFCEmisor, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDSucursal", DbType="SmallInt")] System.Nullable<short> iDSucursal)
		{
			// GetCurrentMethod supplies the MethodInfo whose FunctionAttribute and
			// ParameterAttribute names build the call, so arguments must follow the method's
			// parameter order. A null iDSucursal is sent as SQL NULL.
			global::System.Data.Linq.IExecuteResult result = ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodBase.GetCurrentMethod())), rFCEmisor, iDSucursal);
			// Only the procedure's return status comes back; no result set is read.
			return ((int)(result.ReturnValue));
		}

		/// <summary>
		/// The four counts are OUTPUT parameters: their values are read back from the result by
		/// position (2 to 5) after the call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.SolicitaConteoClientesVerificacion")]
		public int SolicitaConteoClientesVerificacion([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RFCEmisor", DbType="VarChar(13)")] string rFCEmisor, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDSucursal", DbType="SmallInt")] System.Nullable<short> iDSucursal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ClientesSinVerificar", DbType="Int")] ref System.Nullable<int> clientesSinVerificar, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ClientesVerificados", DbType="Int")] ref System.Nullable<int> clientesVerificados, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EnProcesoDeVerificacion", DbType="Int")] ref System.Nullable<int> enProcesoDeVerificacion, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ConError", DbType="Int")] ref System.Nullable<int> conError)
		{
			// Since the counts are ref, their incoming values are also sent with the OUTPUT
			// parameters before the procedure overwrites them.
			global::System.Data.Linq.IExecuteResult result = ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodBase.GetCurrentMethod())), rFCEmisor, iDSucursal, clientesSinVerificar, clientesVerificados, enProcesoDeVerificacion, conError);
			// Indexes count from zero over the method's parameters: 0 is rFCEmisor and 1 is
			// iDSucursal, so 2 is clientesSinVerificar. Reordering the parameters means changing
			// these indexes, and a count the procedure leaves NULL comes back as null.
			clientesSinVerificar = ((System.Nullable<int>)(result.GetParameterValue(2)));
			clientesVerificados = ((System.Nullable<int>)(result.GetParameterValue(3)));
			enProcesoDeVerificacion = ((System.Nullable<int>)(result.GetParameterValue(4)));
			conError = ((System.Nullable<int>)(result.GetParameterValue(5)));
			// If ExecuteMethodCall throws, none of the four ref variables is updated and no status
			// is returned.
			return ((int)(result.ReturnValue));
		}

		/// <summary>
		/// Queues the branch's clients that have no verification status yet.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.SolicitaVerificacionClientes")]
		public int SolicitaVerificacionClientes([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RFCEmisor", DbType="VarChar(13)")] string rFCEmisor, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDSucursal", DbType="SmallInt")] System.Nullable<short> iDSucursal)
		{
			// Same pattern as SolicitaDatosFiscalesClientes: the attribute names drive the call,
			// and a null iDSucursal goes through as SQL NULL.
			global::System.Data.Linq.IExecuteResult result = ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodBase.GetCurrentMethod())), rFCEmisor, iDSucursal);
			return ((int)(result.ReturnValue));
		}
	}
}

#pragma warning restore 1591
