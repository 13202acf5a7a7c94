/*
 * Exposes a LINQ to SQL data context for the FenixDemo database, with one Table<T> property per
 * mapped entity type and typed wrappers for four stored procedures, two of whose methods target
 * the same procedure. Queries composed on the table properties are translated to SQL and run only
 * when enumerated, and changes tracked by an instance are written when SubmitChanges is called on
 * that same instance. Every constructor hands the base class a connection and a mapping source,
 * and the static AttributeMappingSource serves all instances unless a caller supplies its own. The
 * parameterless constructor reads a static connection string that only the single-string
 * constructor writes. So an instance must first be built from a string before parameterless
 * construction gets a connection.
 */
#pragma warning disable 1591

namespace Core.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Gives the database name used by the attribute mapping model built for this context class,
	/// and makes the context visible to COM callers.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="FenixDemo")]
	[global::System.Runtime.InteropServices.ComVisible(true)]
	public class FenixDataClassesDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Connection string shared by every instance in the process: written only by the
		/// single-string constructor and read only by the parameterless one. Because it is static,
		/// the last string-constructed instance decides what later parameterless instances use; for
		/// example, building a context with connection A and then one with B makes every later
		/// parameterless context connect with B. Instances created through the other three
		/// constructors neither read nor change it.
		/// </summary>
		private static string _conn;
		/// <summary>
		/// Single AttributeMappingSource for all instances that do not pass their own, so the
		/// mapping read from the attributes is built from one shared source instead of per context.
		/// The two constructors with a mappingSource parameter hide this field and use the caller's
		/// source.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// Depends on _conn having been set by an earlier call to the string constructor; until
        /// then the base class receives null as its connection. Uses the shared static mapping
        /// source.
        /// </summary>
        public FenixDataClassesDataContext() :
			base(_conn, mappingSource)
		{
		} 
		
		/// <summary>
		/// Hands the string to the base class and then records it in _conn, so every later
		/// parameterless construction reuses this same connection string.
		/// </summary>
		public FenixDataClassesDataContext(string connection) :
			base(connection, mappingSource)
		{
            // Runs only after the base constructor has finished; if the base constructor throws
            // for the given string, this line is never reached and _conn keeps its previous value.
            _conn = connection;
		}
		
		/// <summary>
		/// Wraps an existing connection object with the shared mapping source; _conn is left
		/// untouched, so this constructor does not prepare the parameterless one.
		/// </summary>
		public FenixDataClassesDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Here the mappingSource parameter hides the static field of the same name, so the base
		/// class gets the caller's mapping source. The string is not stored in _conn.
		/// </summary>
		public FenixDataClassesDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Same as the constructor above but with a connection object; neither the static mapping
		/// source nor _conn is used or changed.
		/// </summary>
		public FenixDataClassesDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Each table property below returns this context's Table&lt;T&gt; for one entity type
		/// through GetTable. Nothing is read when the property is accessed; a query built on it
		/// runs when enumerated, and entities inserted or deleted through it are saved only by
		/// SubmitChanges on this same context instance.
		/// </summary>
		public System.Data.Linq.Table<CatAddenda> CatAddendas
		{
			get
			{
                // GetTable resolves the mapping for the type at run time, so a type without a
                // table mapping in the model fails on this call rather than at build time.
                return this.GetTable<CatAddenda>();
			}
		}
		
		/// <summary>
		/// Objects loaded through any table property of one context share its identity tracking, so
		/// the same row read twice within one instance yields the same object and a change made to
		/// it is seen by both readers.
		/// </summary>
		public System.Data.Linq.Table<Usuario> Usuarios
		{
			get
			{
                return this.GetTable<Usuario>();
			}
		}
		
		public System.Data.Linq.Table<CatColonia> CatColonias
		{
			get
			{
                return this.GetTable<CatColonia>();
			}
		}
		
		public System.Data.Linq.Table<Category> Categories
		{
			get
			{
                return this.GetTable<Category>();
			}
		}
		
		public System.Data.Linq.Table<CategoryLog> CategoryLogs
		{
			get
			{
                return this.GetTable<CategoryLog>();
			}
		}
		
		public System.Data.Linq.Table<CatEstado> CatEstados
		{
			get
			{
                return this.GetTable<CatEstado>();
			}
		}
		
		public System.Data.Linq.Table<CatGiro> CatGiros
		{
			get
			{
                return this.GetTable<CatGiro>();
			}
		}
		
		public System.Data.Linq.Table<CatMoneda> CatMonedas
		{
			get
			{
                return this.GetTable<CatMoneda>();
			}
		}
		
		public System.Data.Linq.Table<CatMunicipio> CatMunicipios
		{
			get
			{
                return this.GetTable<CatMunicipio>();
			}
		}
		
		public System.Data.Linq.Table<CatPaise> CatPaises
		{
			get
			{
                return this.GetTable<CatPaise>();
			}
		}
		
		public System.Data.Linq.Table<CatRegimene> CatRegimenes
		{
			get
			{
                return this.GetTable<CatRegimene>();
			}
		}
		
		public System.Data.Linq.Table<CatStatusComprob> CatStatusComprobs
		{
			get
			{
                return this.GetTable<CatStatusComprob>();
			}
		}
		
		public System.Data.Linq.Table<CatTema> CatTemas
		{
			get
			{
                return this.GetTable<CatTema>();
			}
		}
		
		public System.Data.Linq.Table<CatTipoDocumento> CatTipoDocumentos
		{
			get
			{
                return this.GetTable<CatTipoDocumento>();
			}
		}
		
		public System.Data.Linq.Table<ComprobanteEmision> ComprobanteEmisions
		{
			get
			{
                return this.GetTable<ComprobanteEmision>();
			}
		}
		
		public System.Data.Linq.Table<ComprobanteRecepcion> ComprobanteRecepcions
		{
			get
			{
                return this.GetTable<ComprobanteRecepcion>();
			}
		}
		
		public System.Data.Linq.Table<ConfigurationSite> ConfigurationSites
		{
			get
			{
                return this.GetTable<ConfigurationSite>();
			}
		}
		
		public System.Data.Linq.Table<Direccione> Direcciones
		{
			get
			{
                return this.GetTable<Direccione>();
			}
		}
		
		public System.Data.Linq.Table<EmpresaAddenda> EmpresaAddendas
		{
			get
			{
                return this.GetTable<EmpresaAddenda>();
			}
		}
		
		public System.Data.Linq.Table<EmpresaPaquete> EmpresaPaquetes
		{
			get
			{
                return this.GetTable<EmpresaPaquete>();
			}
		}
		
		public System.Data.Linq.Table<EmpresaRegimen> EmpresaRegimens
		{
			get
			{
                return this.GetTable<EmpresaRegimen>();
			}
		}
		
		public System.Data.Linq.Table<EmpresaSery> EmpresaSeries
		{
			get
			{
                return this.GetTable<EmpresaSery>();
			}
		}
		
		public System.Data.Linq.Table<Impresora> Impresoras
		{
			get
			{
                return this.GetTable<Impresora>();
			}
		}
		
		public System.Data.Linq.Table<Log> Logs
		{
			get
			{
                return this.GetTable<Log>();
			}
		}
		
		public System.Data.Linq.Table<LogConsola> LogConsolas
		{
			get
			{
                return this.GetTable<LogConsola>();
			}
		}
		
		public System.Data.Linq.Table<Role> Roles
		{
			get
			{
                return this.GetTable<Role>();
			}
		}
		
		public System.Data.Linq.Table<SucursalAdicionale> SucursalAdicionales
		{
			get
			{
                return this.GetTable<SucursalAdicionale>();
			}
		}
		
		public System.Data.Linq.Table<SucursalDiseno> SucursalDisenos
		{
			get
			{
                return this.GetTable<SucursalDiseno>();
			}
		}
		
		public System.Data.Linq.Table<SucursalImpuestosLocalesProducto> SucursalImpuestosLocalesProductos
		{
			get
			{
                return this.GetTable<SucursalImpuestosLocalesProducto>();
			}
		}
		
		public System.Data.Linq.Table<SucursalSery> SucursalSeries
		{
			get
			{
                return this.GetTable<SucursalSery>();
			}
		}
		
		public System.Data.Linq.Table<SucursalUsuario> SucursalUsuarios
		{
			get
			{
                return this.GetTable<SucursalUsuario>();
			}
		}
		
		public System.Data.Linq.Table<UsuarioPassword> UsuarioPasswords
		{
			get
			{
                return this.GetTable<UsuarioPassword>();
			}
		}
		
		public System.Data.Linq.Table<UsuarioProveedore> UsuarioProveedores
		{
			get
			{
                return this.GetTable<UsuarioProveedore>();
			}
		}
		
		public System.Data.Linq.Table<vwRegistro> vwRegistros
		{
			get
			{
                return this.GetTable<vwRegistro>();
			}
		}
		
		public System.Data.Linq.Table<HistoricoCompraTimbre> HistoricoCompraTimbres
		{
			get
			{
                return this.GetTable<HistoricoCompraTimbre>();
			}
		}
		
		public System.Data.Linq.Table<EmpresaTimbre> EmpresaTimbres
		{
			get
			{
                return this.GetTable<EmpresaTimbre>();
			}
		}
		
		public System.Data.Linq.Table<HistoricoPago> HistoricoPagos
		{
			get
			{
                return this.GetTable<HistoricoPago>();
			}
		}
		
		public System.Data.Linq.Table<CatPaquete> CatPaquetes
		{
			get
			{
                return this.GetTable<CatPaquete>();
			}
		}
		
		public System.Data.Linq.Table<DistribuidorPago> DistribuidorPagos
		{
			get
			{
                return this.GetTable<DistribuidorPago>();
			}
		}
		
		public System.Data.Linq.Table<DistribuidorRenovacione> DistribuidorRenovaciones
		{
			get
			{
                return this.GetTable<DistribuidorRenovacione>();
			}
		}
		
		public System.Data.Linq.Table<DistribuidorEmpresa> DistribuidorEmpresas
		{
			get
			{
                return this.GetTable<DistribuidorEmpresa>();
			}
		}
		
		public System.Data.Linq.Table<Sucursale> Sucursales
		{
			get
			{
                return this.GetTable<Sucursale>();
			}
		}
		
		public System.Data.Linq.Table<SucursalImpuestosFederale> SucursalImpuestosFederales
		{
			get
			{
                return this.GetTable<SucursalImpuestosFederale>();
			}
		}
		
		public System.Data.Linq.Table<SucursalImpuestosLocale> SucursalImpuestosLocales
		{
			get
			{
                return this.GetTable<SucursalImpuestosLocale>();
			}
		}
		
		public System.Data.Linq.Table<Registro> Registros
		{
			get
			{
                return this.GetTable<Registro>();
			}
		}
		
		public System.Data.Linq.Table<ComprobanteOpcionale> ComprobanteOpcionales
		{
			get
			{
                return this.GetTable<ComprobanteOpcionale>();
			}
		}
		
		public System.Data.Linq.Table<ComprobanteNombre> ComprobanteNombres
		{
			get
			{
                return this.GetTable<ComprobanteNombre>();
			}
		}
		
		public System.Data.Linq.Table<SucursalCertificado> SucursalCertificados
		{
			get
			{
                return this.GetTable<SucursalCertificado>();
			}
		}
		
		public System.Data.Linq.Table<SucursalProducto> SucursalProductos
		{
			get
			{
                return this.GetTable<SucursalProducto>();
			}
		}
		
		public System.Data.Linq.Table<HistoricoEcodex> HistoricoEcodexes
		{
			get
			{
                return this.GetTable<HistoricoEcodex>();
			}
		}
		
		public System.Data.Linq.Table<MovimientosUsuario> MovimientosUsuarios
		{
			get
			{
                return this.GetTable<MovimientosUsuario>();
			}
		}
		
		public System.Data.Linq.Table<Comprobante> Comprobantes
		{
			get
			{
                return this.GetTable<Comprobante>();
			}
		}
		
		public System.Data.Linq.Table<SucursalClienteProveedore> SucursalClienteProveedores
		{
			get
			{
                return this.GetTable<SucursalClienteProveedore>();
			}
		}
		
		public System.Data.Linq.Table<SucursalBorradore> SucursalBorradores
		{
			get
			{
                return this.GetTable<SucursalBorradore>();
			}
		}
		
		public System.Data.Linq.Table<SucursalClienteProveedoresDir> SucursalClienteProveedoresDirs
		{
			get
			{
                return this.GetTable<SucursalClienteProveedoresDir>();
			}
		}
		
		public System.Data.Linq.Table<Retencione> Retenciones
		{
			get
			{
                return this.GetTable<Retencione>();
			}
		}
		
		public System.Data.Linq.Table<RetencionEmision> RetencionEmisions
		{
			get
			{
                return this.GetTable<RetencionEmision>();
			}
		}
		
		public System.Data.Linq.Table<CatTipoDocumentosRetencion> CatTipoDocumentosRetencions
		{
			get
			{
                return this.GetTable<CatTipoDocumentosRetencion>();
			}
		}
		
		public System.Data.Linq.Table<Empresa> Empresas
		{
			get
			{
                return this.GetTable<Empresa>();
			}
		}
		
		public System.Data.Linq.Table<Recepcion> Recepcions
		{
			get
			{
                return this.GetTable<Recepcion>();
			}
		}
		
		public System.Data.Linq.Table<UsuariosConsulta> UsuariosConsultas
		{
			get
			{
                return this.GetTable<UsuariosConsulta>();
			}
		}
		
		public System.Data.Linq.Table<CatCodigosPostalesSAT> CatCodigosPostalesSATs
		{
			get
			{
                return this.GetTable<CatCodigosPostalesSAT>();
			}
		}
		
		/// <summary>
		/// From here on most property names are the same as their entity type names, without the
		/// plural form used by the properties above; callers must use these exact names.
		/// </summary>
		public System.Data.Linq.Table<CartaPorte_ClaveProdServCP> CartaPorte_ClaveProdServCP
		{
			get
			{
                return this.GetTable<CartaPorte_ClaveProdServCP>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_TipoPermiso> CartaPorte_TipoPermiso
		{
			get
			{
                return this.GetTable<CartaPorte_TipoPermiso>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_ClaveProdSTCC> CartaPorte_ClaveProdSTCC
		{
			get
			{
                return this.GetTable<CartaPorte_ClaveProdSTCC>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_ClaveTipoCarga> CartaPorte_ClaveTipoCarga
		{
			get
			{
                return this.GetTable<CartaPorte_ClaveTipoCarga>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_ClaveUnidadPeso> CartaPorte_ClaveUnidadPeso
		{
			get
			{
                return this.GetTable<CartaPorte_ClaveUnidadPeso>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_CodigoTransporteAereo> CartaPorte_CodigoTransporteAereo
		{
			get
			{
                return this.GetTable<CartaPorte_CodigoTransporteAereo>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_ConfigAutotransporte> CartaPorte_ConfigAutotransporte
		{
			get
			{
                return this.GetTable<CartaPorte_ConfigAutotransporte>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_ConfigMaritima> CartaPorte_ConfigMaritima
		{
			get
			{
                return this.GetTable<CartaPorte_ConfigMaritima>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_Contenedor> CartaPorte_Contenedor
		{
			get
			{
                return this.GetTable<CartaPorte_Contenedor>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_ContenedorMaritimo> CartaPorte_ContenedorMaritimo
		{
			get
			{
                return this.GetTable<CartaPorte_ContenedorMaritimo>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_CveTransporte> CartaPorte_CveTransporte
		{
			get
			{
                return this.GetTable<CartaPorte_CveTransporte>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_DerechosDePaso> CartaPorte_DerechosDePaso
		{
			get
			{
                return this.GetTable<CartaPorte_DerechosDePaso>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_Estaciones> CartaPorte_Estaciones
		{
			get
			{
                return this.GetTable<CartaPorte_Estaciones>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_MaterialPeligroso> CartaPorte_MaterialPeligroso
		{
			get
			{
                return this.GetTable<CartaPorte_MaterialPeligroso>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_NumAutorizacionNaviero> CartaPorte_NumAutorizacionNaviero
		{
			get
			{
                return this.GetTable<CartaPorte_NumAutorizacionNaviero>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_SubTipoRem> CartaPorte_SubTipoRem
		{
			get
			{
                return this.GetTable<CartaPorte_SubTipoRem>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_TipoCarro> CartaPorte_TipoCarro
		{
			get
			{
                return this.GetTable<CartaPorte_TipoCarro>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_TipoDeServicio> CartaPorte_TipoDeServicio
		{
			get
			{
                return this.GetTable<CartaPorte_TipoDeServicio>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_TipoEmbalaje> CartaPorte_TipoEmbalaje
		{
			get
			{
                return this.GetTable<CartaPorte_TipoEmbalaje>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_TipoEstacion> CartaPorte_TipoEstacion
		{
			get
			{
                return this.GetTable<CartaPorte_TipoEstacion>();
			}
		}
		
		public System.Data.Linq.Table<ComExt11_Colonias> ComExt11_Colonias
		{
			get
			{
                return this.GetTable<ComExt11_Colonias>();
			}
		}
		
		public System.Data.Linq.Table<ComExt11_Estados> ComExt11_Estados
		{
			get
			{
                return this.GetTable<ComExt11_Estados>();
			}
		}
		
		public System.Data.Linq.Table<ComExt11_Localidades> ComExt11_Localidades
		{
			get
			{
                return this.GetTable<ComExt11_Localidades>();
			}
		}
		
		public System.Data.Linq.Table<ComExt11_Municipios> ComExt11_Municipios
		{
			get
			{
                return this.GetTable<ComExt11_Municipios>();
			}
		}
		
		public System.Data.Linq.Table<Membresias> Membresias
		{
			get
			{
                return this.GetTable<Membresias>();
			}
		}
		
		public System.Data.Linq.Table<SucursalDomiciliosCartaPorte> SucursalDomiciliosCartaPorte
		{
			get
			{
                return this.GetTable<SucursalDomiciliosCartaPorte>();
			}
		}
		
		/// <summary>
		/// Types with the 1 suffix are separate entity types from their unsuffixed counterparts
		/// above, each with its own property, so a query on one returns objects of that type only.
		/// </summary>
		public System.Data.Linq.Table<CartaPorte_ClaveProdServCP1> CartaPorte_ClaveProdServCP1
		{
			get
			{
                return this.GetTable<CartaPorte_ClaveProdServCP1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_ClaveProdSTCC1> CartaPorte_ClaveProdSTCC1
		{
			get
			{
                return this.GetTable<CartaPorte_ClaveProdSTCC1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_ClaveTipoCarga1> CartaPorte_ClaveTipoCarga1
		{
			get
			{
                return this.GetTable<CartaPorte_ClaveTipoCarga1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_ClaveUnidadPeso1> CartaPorte_ClaveUnidadPeso1
		{
			get
			{
                return this.GetTable<CartaPorte_ClaveUnidadPeso1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_CodigoTransporteAereo1> CartaPorte_CodigoTransporteAereo1
		{
			get
			{
                return this.GetTable<CartaPorte_CodigoTransporteAereo1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_ConfigAutotransporte1> CartaPorte_ConfigAutotransporte1
		{
			get
			{
                return this.GetTable<CartaPorte_ConfigAutotransporte1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_ConfigMaritima1> CartaPorte_ConfigMaritima1
		{
			get
			{
                return this.GetTable<CartaPorte_ConfigMaritima1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_Contenedor1> CartaPorte_Contenedor1
		{
			get
			{
                return this.GetTable<CartaPorte_Contenedor1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_ContenedorMaritimo1> CartaPorte_ContenedorMaritimo1
		{
			get
			{
                return this.GetTable<CartaPorte_ContenedorMaritimo1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_CveTransporte1> CartaPorte_CveTransporte1
		{
			get
			{
                return this.GetTable<CartaPorte_CveTransporte1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_DerechosDePaso1> CartaPorte_DerechosDePaso1
		{
			get
			{
                return this.GetTable<CartaPorte_DerechosDePaso1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_Estaciones1> CartaPorte_Estaciones1
		{
			get
			{
                return this.GetTable<CartaPorte_Estaciones1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_FiguraTransporte> CartaPorte_FiguraTransporte
		{
			get
			{
                return this.GetTable<CartaPorte_FiguraTransporte>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_MaterialPeligroso1> CartaPorte_MaterialPeligroso1
		{
			get
			{
                return this.GetTable<CartaPorte_MaterialPeligroso1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_NumAutorizacionNaviero1> CartaPorte_NumAutorizacionNaviero1
		{
			get
			{
                return this.GetTable<CartaPorte_NumAutorizacionNaviero1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_ParteTransporte> CartaPorte_ParteTransporte
		{
			get
			{
                return this.GetTable<CartaPorte_ParteTransporte>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_SubTipoRem1> CartaPorte_SubTipoRem1
		{
			get
			{
                return this.GetTable<CartaPorte_SubTipoRem1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_TipoCarro1> CartaPorte_TipoCarro1
		{
			get
			{
                return this.GetTable<CartaPorte_TipoCarro1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_TipoDeServicio1> CartaPorte_TipoDeServicio1
		{
			get
			{
                return this.GetTable<CartaPorte_TipoDeServicio1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_TipoDeTrafico> CartaPorte_TipoDeTrafico
		{
			get
			{
                return this.GetTable<CartaPorte_TipoDeTrafico>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_TipoEmbalaje1> CartaPorte_TipoEmbalaje1
		{
			get
			{
                return this.GetTable<CartaPorte_TipoEmbalaje1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_TipoEstacion1> CartaPorte_TipoEstacion1
		{
			get
			{
                return this.GetTable<CartaPorte_TipoEstacion1>();
			}
		}
		
		public System.Data.Linq.Table<CartaPorte_TipoPermiso1> CartaPorte_TipoPermiso1
		{
			get
			{
                return this.GetTable<CartaPorte_TipoPermiso1>();
			}
		}
		
		public System.Data.Linq.Table<SucursalEmpleados> SucursalEmpleados
		{
			get
			{
                return this.GetTable<SucursalEmpleados>();
			}
		}
		
		public System.Data.Linq.Table<Distribuidores> Distribuidores
		{
			get
			{
                return this.GetTable<Distribuidores>();
			}
		}
		
		/// <summary>
		/// Calls the procedure named in the attribute with no arguments and returns the integer the
		/// procedure returns.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_BorraLogConsola")]
		public int sp_BorraLogConsola()
		{
			// ExecuteMethodCall reads the FunctionAttribute and any ParameterAttribute from the
			// MethodInfo passed to it, which is why the current method is looked up; the database
			// name comes from the attribute, not from the C# method name.
			global::System.Data.Linq.IExecuteResult result = ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodBase.GetCurrentMethod())));
			// The boxed return value is unboxed to int to match the method's declared return type.
			return ((int)(result.ReturnValue));
		}

        /// <summary>
        /// Second wrapper bound to the same procedure name as sp_BorraLogConsola and sending the
        /// same call, so both give the same effect; changing one method's attribute does not change
        /// the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_BorraLogConsola")]
        public int sp_BorraLogConsola1()
        {
            global::System.Data.Linq.IExecuteResult result = ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodBase.GetCurrentMethod())));
            return ((int)(result.ReturnValue));
        }

        /// <summary>
        /// Sends fourteen arguments to the procedure named in the attribute. Each
        /// ParameterAttribute gives the SQL parameter name and database type, and a null string or
        /// an empty Nullable argument is sent as a database null.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.BusquedaComprobantesCount")]
        public ISingleResult<BusquedaComprobantesCountResult> BusquedaComprobantesCount([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RFC", DbType = "VarChar(13)")] string rFC, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "IDSucursal", DbType = "Int")] System.Nullable<int> iDSucursal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RFCCP", DbType = "VarChar(13)")] string rFCCP, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RazonSocial", DbType = "VarChar(200)")] string razonSocial, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Serie", DbType = "VarChar(25)")] string serie, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Folio", DbType = "BigInt")] System.Nullable<long> folio, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Fecha", DbType = "DateTime")] System.Nullable<System.DateTime> fecha, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Importe", DbType = "Decimal(20,6)")] System.Nullable<decimal> importe, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "TipoComprobante", DbType = "VarChar(30)")] string tipoComprobante, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Estatus", DbType = "TinyInt")] System.Nullable<byte> estatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Id", DbType = "VarChar(50)")] string id, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "UUID", DbType = "VarChar(36)")] string uUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RegInicial", DbType = "Int")] System.Nullable<int> regInicial, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RegTomar", DbType = "Int")] System.Nullable<int> regTomar)
        {
            // Arguments are passed by position and must stay in the same order as the method's
            // parameters, because ExecuteMethodCall pairs each value with the parameter metadata
            // at the same position.
            global::System.Data.Linq.IExecuteResult result = ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodBase.GetCurrentMethod())), rFC, iDSucursal, rFCCP, razonSocial, serie, folio, fecha, importe, tipoComprobante, estatus, id, uUID, regInicial, regTomar);
            // The ISingleResult reads the procedure's rows into BusquedaComprobantesCountResult
            // objects as it is enumerated and can be enumerated only once; copy it, for example
            // with ToList, if it has to be read again.
            return ((ISingleResult<BusquedaComprobantesCountResult>)(result.ReturnValue));
        }

        /// <summary>
        /// Takes the same fourteen parameters, names and database types as
        /// BusquedaComprobantesCount but calls a different procedure and maps rows to
        /// BusquedaComprobantesResult, so one set of filter values can be passed to both.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.BusquedaComprobantes")]
        public ISingleResult<BusquedaComprobantesResult> BusquedaComprobantes([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RFC", DbType = "VarChar(13)")] string rFC, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "IDSucursal", DbType = "Int")] System.Nullable<int> iDSucursal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RFCCP", DbType = "VarChar(13)")] string rFCCP, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RazonSocial", DbType = "VarChar(200)")] string razonSocial, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Serie", DbType = "VarChar(25)")] string serie, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Folio", DbType = "BigInt")] System.Nullable<long> folio, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Fecha", DbType = "DateTime")] System.Nullable<System.DateTime> fecha, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Importe", DbType = "Decimal(20,6)")] System.Nullable<decimal> importe, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "TipoComprobante", DbType = "VarChar(30)")] string tipoComprobante, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Estatus", DbType = "TinyInt")] System.Nullable<byte> estatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Id", DbType = "VarChar(50)")] string id, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "UUID", DbType = "VarChar(36)")] string uUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RegInicial", DbType = "Int")] System.Nullable<int> regInicial, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RegTomar", DbType = "Int")] System.Nullable<int> regTomar)
        {
            // Same positional pairing as the count wrapper; adding a parameter means adding it to
            // the signature and to this argument list at the matching position.
            global::System.Data.Linq.IExecuteResult result = ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodBase.GetCurrentMethod())), rFC, iDSucursal, rFCCP, razonSocial, serie, folio, fecha, importe, tipoComprobante, estatus, id, uUID, regInicial, regTomar);
            // ReturnValue holds the result sequence and is cast to the element type named in the
            // signature; the procedure's own return code stays available through the ReturnValue
            // property of the returned ISingleResult.
            return ((ISingleResult<BusquedaComprobantesResult>)(result.ReturnValue));
        }

        /// <summary>
        /// Differs from BusquedaComprobantes only in procedure name, result type and the Id
        /// parameter, which is declared here as VarChar(500) instead of VarChar(50).
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.BusquedaComprobantesIntegra")]
        public ISingleResult<BusquedaComprobantesIntegraResult> BusquedaComprobantesIntegra([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RFC", DbType = "VarChar(13)")] string rFC, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "IDSucursal", DbType = "Int")] System.Nullable<int> iDSucursal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RFCCP", DbType = "VarChar(13)")] string rFCCP, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RazonSocial", DbType = "VarChar(200)")] string razonSocial, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Serie", DbType = "VarChar(25)")] string serie, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Folio", DbType = "BigInt")] System.Nullable<long> folio, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Fecha", DbType = "DateTime")] System.Nullable<System.DateTime> fecha, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Importe", DbType = "Decimal(20,6)")] System.Nullable<decimal> importe, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "TipoComprobante", DbType = "VarChar(30)")] string tipoComprobante, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Estatus", DbType = "TinyInt")] System.Nullable<byte> estatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Id", DbType = "VarChar(500)")] string id, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "UUID", DbType = "VarChar(36)")] string uUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RegInicial", DbType = "Int")] System.Nullable<int> regInicial, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RegTomar", DbType = "Int")] System.Nullable<int> regTomar)
        {
            // The rows are pulled from the database while the result is enumerated, so this
            // context must not be disposed until the caller has finished reading them.
            global::System.Data.Linq.IExecuteResult result = ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodBase.GetCurrentMethod())), rFC, iDSucursal, rFCCP, razonSocial, serie, folio, fecha, importe, tipoComprobante, estatus, id, uUID, regInicial, regTomar);
            // As with the other search wrappers, the cast result is single-pass and tied to this
            // context's open reader until fully read.
            return ((ISingleResult<BusquedaComprobantesIntegraResult>)(result.ReturnValue));
        }
    }
}

#pragma warning restore 1591
