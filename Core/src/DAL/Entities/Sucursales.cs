/*
 * Maps one branch and the rows hanging off it onto LINQ to SQL entities. Most tables are keyed on
 * RFC plus IDSucursal, with one or two more key columns; Direcciones and the two tax tables use
 * database identity keys instead. Each association setter writes the related object's key values
 * into this entity's foreign key fields at the moment of assignment, so setting the object and
 * setting the key fields by hand are two ways of writing the same columns. Two pairs of setters
 * update both ends of their link together: Sucursale with ConfigurationSite, and SucursalProducto
 * with SucursalImpuestosLocalesProducto. Each guard stops the call back from the other end as soon
 * as it finds nothing to change.
 */
#pragma warning disable 1591

// Entity classes of FenixDataClassesDataContext (LINQ to SQL attribute mapping): branch tables: site, addresses, certificates, clients, products, taxes, drafts, employees.
// Each class carries the columns and associations the code reads or writes; key columns come
// from the lookups the inserts, updates and deletes use. Non-key columns use UpdateCheck.Never,
// so updates and deletes are matched on the key alone.
namespace Core.DAL
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Xml.Linq;

	[Table(Name="dbo.Sucursales")]
	public partial class Sucursale
	{
		/// <summary>
		/// First half of the branch key; the Empresa setter overwrites it with the company's RFC,
		/// and ConfigurationSite copies it as the first half of its own key.
		/// </summary>
		private string _RFC;
		/// <summary>
		/// Second half of the branch key. Together with RFC it is the pair that ConfigurationSite,
		/// SucursalAdicionale, SucursalCertificado and the other branch tables repeat at the start
		/// of their keys.
		/// </summary>
		private short _IDSucursal;
		private string _PrefijoSucursal;
		private string _Nombre;
		private string _Descripcion;
		private int _NumDecimales;
		private XElement _Contacto;
		private string _CorreoRecepcion;
		private XElement _Opcionales;
		/// <summary>
		/// Null means the branch has no address row. The Direccione setter keeps this field equal
		/// to the assigned address's IDDireccion.
		/// </summary>
		private int? _IDDireccion;
		private DateTime _FechaModificacion;
		/// <summary>
		/// EntityRef holds the related object once it is loaded or assigned; reading Entity on an
		/// entity attached to a DataContext with deferred loading may query the database on first
		/// access.
		/// </summary>
		private EntityRef<Empresa> _Empresa;
		private EntityRef<Direccione> _Direccione;
		private EntityRef<ConfigurationSite> _ConfigurationSite;

		/// <summary>
		/// Primary key members carry no UpdateCheck setting because they identify the row. Once the
		/// entity is tracked, LINQ to SQL rejects a change to them on submit, so moving a branch to
		/// another RFC means deleting and re-inserting the row.
		/// </summary>
		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_PrefijoSucursal", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string PrefijoSucursal { get { return this._PrefijoSucursal; } set { this._PrefijoSucursal = value; } }
		[Column(Storage="_Nombre", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Nombre { get { return this._Nombre; } set { this._Nombre = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		/// <summary>
		/// Non-nullable int, so a branch inserted without setting it stores 0.
		/// </summary>
		[Column(Storage="_NumDecimales", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int NumDecimales { get { return this._NumDecimales; } set { this._NumDecimales = value; } }
		/// <summary>
		/// Stored in an Xml column as a whole element; null maps to a NULL column, not to an empty
		/// element.
		/// </summary>
		[Column(Storage="_Contacto", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public XElement Contacto { get { return this._Contacto; } set { this._Contacto = value; } }
		[Column(Storage="_CorreoRecepcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string CorreoRecepcion { get { return this._CorreoRecepcion; } set { this._CorreoRecepcion = value; } }
		[Column(Storage="_Opcionales", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public XElement Opcionales { get { return this._Opcionales; } set { this._Opcionales = value; } }
		[Column(Storage="_IDDireccion", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public int? IDDireccion { get { return this._IDDireccion; } set { this._IDDireccion = value; } }
		/// <summary>
		/// The default DateTime lies below the lower bound of SQL Server's datetime type, so this
		/// NOT NULL column must be given a value before insert or the insert fails. The same
		/// applies to every NOT NULL DateTime column in these classes.
		/// </summary>
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		/// <summary>
		/// IsForeignKey marks this side as the one holding the key: the Sucursales row stores the
		/// company's RFC.
		/// </summary>
		[Association(Name="Empresa_Sucursale", Storage="_Empresa", ThisKey="RFC", OtherKey="RFC", IsForeignKey=true)]
		public Empresa Empresa
		{
			get { return this._Empresa.Entity; }
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// The setter acts only when the object changes or the reference has never been
				// loaded or assigned. Re-assigning the same loaded company is a no-op and leaves
				// RFC untouched.
				if (previousValue != value || !this._Empresa.HasLoadedOrAssignedValue)
				{
					this._Empresa.Entity = value;
					if (value != null)
					{
						// Assigning a company whose RFC is "AAA" sets this branch's RFC to "AAA",
						// overwriting whatever key was set by hand. On a tracked branch that is a
						// primary key change.
						this._RFC = value.RFC;
					}
					else
					{
						// Clearing the company also clears the RFC key field to null. This setter
						// only updates this side of the link.
						this._RFC = default(string);
					}
				}
			}
		}
		/// <summary>
		/// Optional address link through the nullable IDDireccion column.
		/// </summary>
		[Association(Name="Direccione_Sucursale", Storage="_Direccione", ThisKey="IDDireccion", OtherKey="IDDireccion", IsForeignKey=true)]
		public Direccione Direccione
		{
			get { return this._Direccione.Entity; }
			set
			{
				Direccione previousValue = this._Direccione.Entity;
				if (previousValue != value || !this._Direccione.HasLoadedOrAssignedValue)
				{
					this._Direccione.Entity = value;
					if (value != null)
					{
						// The key is copied at assignment time. For an address not yet inserted,
						// this is the int default 0, because IDDireccion is only filled in by the
						// database on insert.
						this._IDDireccion = value.IDDireccion;
					}
					else
					{
						// Clearing the address leaves IDDireccion null, so the row is saved with
						// no address.
						this._IDDireccion = default(int?);
					}
				}
			}
		}
		/// <summary>
		/// IsUnique together with IsForeignKey=false makes this a one-to-one link.
		/// ConfigurationSite owns the key, and it is the same RFC and IDSucursal pair as the
		/// branch's own key.
		/// </summary>
		[Association(Name="Sucursale_ConfigurationSite", Storage="_ConfigurationSite", ThisKey="RFC,IDSucursal", OtherKey="RFC,IDSucursal", IsUnique=true, IsForeignKey=false)]
		public ConfigurationSite ConfigurationSite
		{
			get { return this._ConfigurationSite.Entity; }
			set
			{
				ConfigurationSite previousValue = this._ConfigurationSite.Entity;
				if (previousValue != value || !this._ConfigurationSite.HasLoadedOrAssignedValue)
				{
					// The old configuration must be detached before the new one is attached, so it
					// no longer points back at this branch.
					if (previousValue != null)
					{
						// Clearing this side first matters for the next step.
						// previousValue.Sucursale = null calls back into this setter with null,
						// finds nothing left to detach and returns at once.
						this._ConfigurationSite.Entity = null;
						previousValue.Sucursale = null;
					}
					// Storing the new configuration before the next line is required. When
					// value.Sucursale = this calls back into ConfigurationSite here with the same
					// object, the guard sees no change and stops.
					this._ConfigurationSite.Entity = value;
					if (value != null)
					{
						// That setter also copies RFC and IDSucursal onto the configuration, so a
						// new ConfigurationSite gets the branch key from this assignment.
						value.Sucursale = this;
					}
				}
			}
		}
	}

	[Table(Name="dbo.ConfigurationSites")]
	public partial class ConfigurationSite
	{
		/// <summary>
		/// Same two key columns as Sucursale, so each branch has at most one configuration row.
		/// </summary>
		private string _RFC;
		private short _IDSucursal;
		/// <summary>
		/// TinyInt maps to byte, so theme ids range from 0 to 255; an unset value is stored as 0.
		/// </summary>
		private byte _IDTema;
		private string _Logotipo;
		private string _BGImage;
		private DateTime _FechaModificacion;
		private EntityRef<Sucursale> _Sucursale;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_IDTema", DbType="TinyInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public byte IDTema { get { return this._IDTema; } set { this._IDTema = value; } }
		[Column(Storage="_Logotipo", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Logotipo { get { return this._Logotipo; } set { this._Logotipo = value; } }
		[Column(Storage="_BGImage", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string BGImage { get { return this._BGImage; } set { this._BGImage = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		/// <summary>
		/// Foreign key side of the one-to-one link with Sucursale; both of this row's key columns
		/// come from the branch.
		/// </summary>
		[Association(Name="Sucursale_ConfigurationSite", Storage="_Sucursale", ThisKey="RFC,IDSucursal", OtherKey="RFC,IDSucursal", IsForeignKey=true)]
		public Sucursale Sucursale
		{
			get { return this._Sucursale.Entity; }
			set
			{
				Sucursale previousValue = this._Sucursale.Entity;
				if (previousValue != value || !this._Sucursale.HasLoadedOrAssignedValue)
				{
					// Detaches the old branch first. Clearing this reference before calling
					// previousValue.ConfigurationSite = null lets that call back return without
					// doing anything more.
					if (previousValue != null)
					{
						this._Sucursale.Entity = null;
						previousValue.ConfigurationSite = null;
					}
					// Stored before value.ConfigurationSite = this, so the branch's setter calling
					// back here with this same object sees no change.
					this._Sucursale.Entity = value;
					if (value != null)
					{
						// If the branch already had another configuration, this call detaches it,
						// and that configuration's own setter clears its key. Example: branch
						// ("AAA", 2) holds C1. Setting C2.Sucursale to that branch leaves C2 keyed
						// ("AAA", 2) and C1 keyed (null, 0).
						value.ConfigurationSite = this;
						// Copying both key parts from the branch is how a configuration gets its
						// key when it is built through the association.
						this._RFC = value.RFC;
						this._IDSucursal = value.IDSucursal;
					}
					else
					{
						// Detaching resets both key parts, RFC to null and IDSucursal to 0. On a
						// tracked configuration that is a key change.
						this._RFC = default(string);
						this._IDSucursal = default(short);
					}
				}
			}
		}
	}

	[Table(Name="dbo.Direcciones")]
	public partial class Direccione
	{
		/// <summary>
		/// Addresses are shared by reference. Sucursale, SucursalClienteProveedore and
		/// SucursalClienteProveedoresDir each point here through IDDireccion, and no collection
		/// back to them is declared on this class.
		/// </summary>
		private int _IDDireccion;
		private string _Calle;
		private string _NoExterior;
		private string _NoInterior;
		private string _Colonia;
		private string _Localidad;
		private string _Referencia;
		private string _Municipio;
		private string _Estado;
		private string _Pais;
		private string _CP;
		private DateTime _FechaModificacion;

		/// <summary>
		/// IsDbGenerated leaves this column out of the INSERT, and AutoSync.OnInsert reads the new
		/// identity back into the property after submit. A value set before insert is not sent.
		/// </summary>
		[Column(Storage="_IDDireccion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDDireccion { get { return this._IDDireccion; } set { this._IDDireccion = value; } }
		[Column(Storage="_Calle", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string Calle { get { return this._Calle; } set { this._Calle = value; } }
		[Column(Storage="_NoExterior", DbType="NVarChar(55)", UpdateCheck=UpdateCheck.Never)]
		public string NoExterior { get { return this._NoExterior; } set { this._NoExterior = value; } }
		[Column(Storage="_NoInterior", DbType="NVarChar(55)", UpdateCheck=UpdateCheck.Never)]
		public string NoInterior { get { return this._NoInterior; } set { this._NoInterior = value; } }
		[Column(Storage="_Colonia", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string Colonia { get { return this._Colonia; } set { this._Colonia = value; } }
		[Column(Storage="_Localidad", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string Localidad { get { return this._Localidad; } set { this._Localidad = value; } }
		[Column(Storage="_Referencia", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Referencia { get { return this._Referencia; } set { this._Referencia = value; } }
		[Column(Storage="_Municipio", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string Municipio { get { return this._Municipio; } set { this._Municipio = value; } }
		[Column(Storage="_Estado", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string Estado { get { return this._Estado; } set { this._Estado = value; } }
		[Column(Storage="_Pais", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string Pais { get { return this._Pais; } set { this._Pais = value; } }
		/// <summary>
		/// Postal code, held as text up to 10 characters, so leading zeros are kept.
		/// </summary>
		[Column(Storage="_CP", DbType="NVarChar(10)", UpdateCheck=UpdateCheck.Never)]
		public string CP { get { return this._CP; } set { this._CP = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.SucursalAdicionales")]
	public partial class SucursalAdicionale
	{
		/// <summary>
		/// One row per branch, keyed by the same RFC and IDSucursal pair as Sucursale, with no
		/// association mapped to it.
		/// </summary>
		private string _RFC;
		private short _IDSucursal;
		private string _NoAutorizacion;
		private DateTime _FechaAutorizacion;
		private DateTime _FechaModificacion;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_NoAutorizacion", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string NoAutorizacion { get { return this._NoAutorizacion; } set { this._NoAutorizacion = value; } }
		/// <summary>
		/// NOT NULL like FechaModificacion, so it too must be set before insert.
		/// </summary>
		[Column(Storage="_FechaAutorizacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaAutorizacion { get { return this._FechaAutorizacion; } set { this._FechaAutorizacion = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.SucursalBorradores")]
	public partial class SucursalBorradore
	{
		/// <summary>
		/// Drafts are keyed by branch plus IDBorrador, so the same IDBorrador may appear in
		/// different branches but only once within a branch.
		/// </summary>
		private string _RFC;
		private short _IDSucursal;
		/// <summary>
		/// Text key up to 50 characters, supplied by the caller; no identity column generates it.
		/// </summary>
		private string _IDBorrador;
		private string _RFCCP;
		private string _RazonSocial;
		private string _Informacion;
		/// <summary>
		/// Stored in an Xml column as a whole element, nullable.
		/// </summary>
		private XElement _XMLDGMC;
		private DateTime _FechaModificacion;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_IDBorrador", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IDBorrador { get { return this._IDBorrador; } set { this._IDBorrador = value; } }
		[Column(Storage="_RFCCP", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFCCP { get { return this._RFCCP; } set { this._RFCCP = value; } }
		[Column(Storage="_RazonSocial", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string RazonSocial { get { return this._RazonSocial; } set { this._RazonSocial = value; } }
		/// <summary>
		/// NVarChar(MAX), so it has no 4000-character limit.
		/// </summary>
		[Column(Storage="_Informacion", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string Informacion { get { return this._Informacion; } set { this._Informacion = value; } }
		[Column(Storage="_XMLDGMC", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public XElement XMLDGMC { get { return this._XMLDGMC; } set { this._XMLDGMC = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.SucursalCertificados")]
	public partial class SucursalCertificado
	{
		/// <summary>
		/// One certificate row per branch, keyed by RFC and IDSucursal.
		/// </summary>
		private string _RFC;
		private short _IDSucursal;
		private string _NoCertificado;
		/// <summary>
		/// The three binary columns use System.Data.Linq.Binary over VarBinary(MAX). Null stores
		/// NULL, and a Binary value is replaced by assigning a new one.
		/// </summary>
		private Binary _Certificado;
		private string _KeySAT;
		/// <summary>
		/// NOT NULL DateTime, so it must be set before insert like FechaModificacion.
		/// </summary>
		private DateTime _Vigencia;
		private Binary _ArchivoCer;
		private Binary _ArchivoKey;
		private string _Contrasena;
		private DateTime _FechaModificacion;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		/// <summary>
		/// Text up to 20 characters; longer values fail on insert against SQL Server.
		/// </summary>
		[Column(Storage="_NoCertificado", DbType="NVarChar(20)", UpdateCheck=UpdateCheck.Never)]
		public string NoCertificado { get { return this._NoCertificado; } set { this._NoCertificado = value; } }
		[Column(Storage="_Certificado", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public Binary Certificado { get { return this._Certificado; } set { this._Certificado = value; } }
		[Column(Storage="_KeySAT", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string KeySAT { get { return this._KeySAT; } set { this._KeySAT = value; } }
		[Column(Storage="_Vigencia", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime Vigencia { get { return this._Vigencia; } set { this._Vigencia = value; } }
		[Column(Storage="_ArchivoCer", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public Binary ArchivoCer { get { return this._ArchivoCer; } set { this._ArchivoCer = value; } }
		[Column(Storage="_ArchivoKey", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public Binary ArchivoKey { get { return this._ArchivoKey; } set { this._ArchivoKey = value; } }
		[Column(Storage="_Contrasena", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Contrasena { get { return this._Contrasena; } set { this._Contrasena = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.SucursalClienteProveedores")]
	public partial class SucursalClienteProveedore
	{
		/// <summary>
		/// Keyed by branch plus RFCCP, so a given counterpart RFC appears once per branch.
		/// </summary>
		private string _RFC;
		private short _IDSucursal;
		private string _RFCCP;
		private string _RazonSocial;
		private string _NombreComercial;
		/// <summary>
		/// SmallInt NOT NULL with no association mapped, so nothing here loads or checks a matching
		/// catalog row; an unset value is stored as 0.
		/// </summary>
		private short _IDGiro;
		private string _NumCtaPago;
		/// <summary>
		/// Bit NOT NULL, so an unset value is saved as false.
		/// </summary>
		private bool _TipoEmpresa;
		private XElement _Contacto;
		private int? _IDDireccion;
		private EntityRef<Direccione> _Direccione;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_RFCCP", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFCCP { get { return this._RFCCP; } set { this._RFCCP = value; } }
		[Column(Storage="_RazonSocial", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string RazonSocial { get { return this._RazonSocial; } set { this._RazonSocial = value; } }
		[Column(Storage="_NombreComercial", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string NombreComercial { get { return this._NombreComercial; } set { this._NombreComercial = value; } }
		[Column(Storage="_IDGiro", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short IDGiro { get { return this._IDGiro; } set { this._IDGiro = value; } }
		[Column(Storage="_NumCtaPago", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string NumCtaPago { get { return this._NumCtaPago; } set { this._NumCtaPago = value; } }
		[Column(Storage="_TipoEmpresa", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool TipoEmpresa { get { return this._TipoEmpresa; } set { this._TipoEmpresa = value; } }
		[Column(Storage="_Contacto", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public XElement Contacto { get { return this._Contacto; } set { this._Contacto = value; } }
		[Column(Storage="_IDDireccion", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public int? IDDireccion { get { return this._IDDireccion; } set { this._IDDireccion = value; } }
		/// <summary>
		/// Optional address link; the nullable IDDireccion lets the row exist without an address.
		/// </summary>
		[Association(Name="Direccione_SucursalClienteProveedore", Storage="_Direccione", ThisKey="IDDireccion", OtherKey="IDDireccion", IsForeignKey=true)]
		public Direccione Direccione
		{
			get { return this._Direccione.Entity; }
			set
			{
				Direccione previousValue = this._Direccione.Entity;
				if (previousValue != value || !this._Direccione.HasLoadedOrAssignedValue)
				{
					this._Direccione.Entity = value;
					if (value != null)
					{
						// The value is copied at assignment, before any insert of the address
						// fills its identity.
						this._IDDireccion = value.IDDireccion;
					}
					else
					{
						this._IDDireccion = default(int?);
					}
				}
			}
		}
	}

	[Table(Name="dbo.SucursalClienteProveedoresDirs")]
	public partial class SucursalClienteProveedoresDir
	{
		/// <summary>
		/// Links a counterpart to one of its addresses inside a branch. IDDireccion is part of the
		/// key, so one counterpart may hold several addresses, each once.
		/// </summary>
		private string _RFC;
		private short _IDSucursal;
		private string _RFCCP;
		private int _IDDireccion;
		private string _RazonSocial;
		private string _Correo;
		private DateTime _FechaModificacion;
		private EntityRef<Direccione> _Direccione;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_RFCCP", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFCCP { get { return this._RFCCP; } set { this._RFCCP = value; } }
		/// <summary>
		/// Non-nullable key column, unlike the nullable IDDireccion on SucursalClienteProveedore.
		/// </summary>
		[Column(Storage="_IDDireccion", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDDireccion { get { return this._IDDireccion; } set { this._IDDireccion = value; } }
		[Column(Storage="_RazonSocial", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string RazonSocial { get { return this._RazonSocial; } set { this._RazonSocial = value; } }
		[Column(Storage="_Correo", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Correo { get { return this._Correo; } set { this._Correo = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		[Association(Name="Direccione_SucursalClienteProveedoresDir", Storage="_Direccione", ThisKey="IDDireccion", OtherKey="IDDireccion", IsForeignKey=true)]
		public Direccione Direccione
		{
			get { return this._Direccione.Entity; }
			set
			{
				Direccione previousValue = this._Direccione.Entity;
				if (previousValue != value || !this._Direccione.HasLoadedOrAssignedValue)
				{
					this._Direccione.Entity = value;
					if (value != null)
					{
						// Assigning an address rewrites a key column. On a tracked row that counts
						// as an identity change, which LINQ to SQL rejects on submit.
						this._IDDireccion = value.IDDireccion;
					}
					else
					{
						// Clearing the address sets the key part to 0, not null. Example: key
						// ("AAA", 2, "BBB", 15) becomes ("AAA", 2, "BBB", 0).
						this._IDDireccion = default(int);
					}
				}
			}
		}
	}

	[Table(Name="dbo.SucursalDisenos")]
	public partial class SucursalDiseno
	{
		/// <summary>
		/// Keyed by branch, document type and description, so one branch may keep several designs
		/// per document type as long as their descriptions differ.
		/// </summary>
		private string _RFC;
		private short _IDSucursal;
		private byte _IDTipoDoc;
		private string _Descripcion;
		private DateTime _FechaModificacion;
		private EntityRef<CatTipoDocumento> _CatTipoDocumento;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_IDTipoDoc", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
		public byte IDTipoDoc { get { return this._IDTipoDoc; } set { this._IDTipoDoc = value; } }
		/// <summary>
		/// Descripcion is part of the key, so renaming a tracked design is a key change. It is done
		/// by deleting the row and inserting a new one.
		/// </summary>
		[Column(Storage="_Descripcion", DbType="NVarChar(100) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		/// <summary>
		/// Foreign key to the document type catalog through IDTipoDoc, itself part of this row's
		/// key.
		/// </summary>
		[Association(Name="CatTipoDocumento_SucursalDiseno", Storage="_CatTipoDocumento", ThisKey="IDTipoDoc", OtherKey="IDTipoDoc", IsForeignKey=true)]
		public CatTipoDocumento CatTipoDocumento
		{
			get { return this._CatTipoDocumento.Entity; }
			set
			{
				CatTipoDocumento previousValue = this._CatTipoDocumento.Entity;
				if (previousValue != value || !this._CatTipoDocumento.HasLoadedOrAssignedValue)
				{
					this._CatTipoDocumento.Entity = value;
					if (value != null)
					{
						// Assigning a document type writes IDTipoDoc, a key column, with the same
						// consequences as changing Descripcion on a tracked row.
						this._IDTipoDoc = value.IDTipoDoc;
					}
					else
					{
						// Clearing the document type sets IDTipoDoc to 0.
						this._IDTipoDoc = default(byte);
					}
				}
			}
		}
	}

	[Table(Name="dbo.SucursalEmpleados")]
	public partial class SucursalEmpleados
	{
		/// <summary>
		/// Employees are keyed by branch plus RFCE, so one employee RFC appears once per branch.
		/// </summary>
		private string _RFC;
		private short _IDSucursal;
		private string _RFCE;
		private string _NombreEmpleado;
		private string _NumEmpleado;
		private string _RegistroPatronal;
		private string _CURP;
		private string _TipoRegimen;
		private string _NumSeguridadSocial;
		private string _Departamento;
		private string _CLABE;
		private string _Banco;
		private DateTime _FechaInicioRelLaboral;
		private string _Puesto;
		private string _TipoContrato;
		private string _TipoJornada;
		private string _PeriodicidadPago;
		private decimal _SalarioBaseCotApor;
		private string _RiesgoPuesto;
		private decimal _SalarioDiarioIntegrado;
		private string _CorreoElectronico;
		private DateTime _FechaModificacion;
		private string _RFCPatronOrigen;
		private string _ClaveEntFed;
		private bool _Sindicalizado;
		private string _UltRecibo;
		private string _DomicilioFiscal;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_RFCE", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFCE { get { return this._RFCE; } set { this._RFCE = value; } }
		[Column(Storage="_NombreEmpleado", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string NombreEmpleado { get { return this._NombreEmpleado; } set { this._NombreEmpleado = value; } }
		[Column(Storage="_NumEmpleado", DbType="NVarChar(15)", UpdateCheck=UpdateCheck.Never)]
		public string NumEmpleado { get { return this._NumEmpleado; } set { this._NumEmpleado = value; } }
		[Column(Storage="_RegistroPatronal", DbType="NVarChar(20)", UpdateCheck=UpdateCheck.Never)]
		public string RegistroPatronal { get { return this._RegistroPatronal; } set { this._RegistroPatronal = value; } }
		[Column(Storage="_CURP", DbType="NVarChar(18)", UpdateCheck=UpdateCheck.Never)]
		public string CURP { get { return this._CURP; } set { this._CURP = value; } }
		[Column(Storage="_TipoRegimen", DbType="NVarChar(2)", UpdateCheck=UpdateCheck.Never)]
		public string TipoRegimen { get { return this._TipoRegimen; } set { this._TipoRegimen = value; } }
		[Column(Storage="_NumSeguridadSocial", DbType="NVarChar(15)", UpdateCheck=UpdateCheck.Never)]
		public string NumSeguridadSocial { get { return this._NumSeguridadSocial; } set { this._NumSeguridadSocial = value; } }
		[Column(Storage="_Departamento", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string Departamento { get { return this._Departamento; } set { this._Departamento = value; } }
		[Column(Storage="_CLABE", DbType="NVarChar(18)", UpdateCheck=UpdateCheck.Never)]
		public string CLABE { get { return this._CLABE; } set { this._CLABE = value; } }
		[Column(Storage="_Banco", DbType="NVarChar(3)", UpdateCheck=UpdateCheck.Never)]
		public string Banco { get { return this._Banco; } set { this._Banco = value; } }
		/// <summary>
		/// NOT NULL DateTime, so it must be set before insert or the insert fails.
		/// </summary>
		[Column(Storage="_FechaInicioRelLaboral", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaInicioRelLaboral { get { return this._FechaInicioRelLaboral; } set { this._FechaInicioRelLaboral = value; } }
		[Column(Storage="_Puesto", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string Puesto { get { return this._Puesto; } set { this._Puesto = value; } }
		[Column(Storage="_TipoContrato", DbType="NVarChar(2)", UpdateCheck=UpdateCheck.Never)]
		public string TipoContrato { get { return this._TipoContrato; } set { this._TipoContrato = value; } }
		[Column(Storage="_TipoJornada", DbType="NVarChar(2)", UpdateCheck=UpdateCheck.Never)]
		public string TipoJornada { get { return this._TipoJornada; } set { this._TipoJornada = value; } }
		[Column(Storage="_PeriodicidadPago", DbType="NVarChar(2)", UpdateCheck=UpdateCheck.Never)]
		public string PeriodicidadPago { get { return this._PeriodicidadPago; } set { this._PeriodicidadPago = value; } }
		/// <summary>
		/// Decimal(18,6) allows 12 digits before the point and 6 after. Being NOT NULL, an unset
		/// value is stored as 0.
		/// </summary>
		[Column(Storage="_SalarioBaseCotApor", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal SalarioBaseCotApor { get { return this._SalarioBaseCotApor; } set { this._SalarioBaseCotApor = value; } }
		[Column(Storage="_RiesgoPuesto", DbType="NVarChar(1)", UpdateCheck=UpdateCheck.Never)]
		public string RiesgoPuesto { get { return this._RiesgoPuesto; } set { this._RiesgoPuesto = value; } }
		/// <summary>
		/// Same precision and scale as SalarioBaseCotApor.
		/// </summary>
		[Column(Storage="_SalarioDiarioIntegrado", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal SalarioDiarioIntegrado { get { return this._SalarioDiarioIntegrado; } set { this._SalarioDiarioIntegrado = value; } }
		[Column(Storage="_CorreoElectronico", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string CorreoElectronico { get { return this._CorreoElectronico; } set { this._CorreoElectronico = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		[Column(Storage="_RFCPatronOrigen", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFCPatronOrigen { get { return this._RFCPatronOrigen; } set { this._RFCPatronOrigen = value; } }
		[Column(Storage="_ClaveEntFed", DbType="NVarChar(3)", UpdateCheck=UpdateCheck.Never)]
		public string ClaveEntFed { get { return this._ClaveEntFed; } set { this._ClaveEntFed = value; } }
		/// <summary>
		/// Bit NOT NULL, so an unset value is stored as false.
		/// </summary>
		[Column(Storage="_Sindicalizado", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Sindicalizado { get { return this._Sindicalizado; } set { this._Sindicalizado = value; } }
		[Column(Storage="_UltRecibo", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string UltRecibo { get { return this._UltRecibo; } set { this._UltRecibo = value; } }
		/// <summary>
		/// Text limited to 5 characters.
		/// </summary>
		[Column(Storage="_DomicilioFiscal", DbType="NVarChar(5)", UpdateCheck=UpdateCheck.Never)]
		public string DomicilioFiscal { get { return this._DomicilioFiscal; } set { this._DomicilioFiscal = value; } }
	}

	[Table(Name="dbo.SucursalImpuestosFederales")]
	public partial class SucursalImpuestosFederale
	{
		/// <summary>
		/// Federal tax rows are keyed by identity alone. RFC and IDSucursal are plain nullable
		/// columns, so a row need not belong to any branch.
		/// </summary>
		private int _IDImpuesto;
		private string _RFC;
		private short? _IDSucursal;
		private string _Descripcion;
		private decimal? _IvaT;
		private decimal? _IEPS;
		private decimal? _IvaR;
		private decimal? _ISR;
		private DateTime _FechaModificacion;

		/// <summary>
		/// Filled in by the database on insert and read back through AutoSync.OnInsert.
		/// </summary>
		[Column(Storage="_IDImpuesto", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDImpuesto { get { return this._IDImpuesto; } set { this._IDImpuesto = value; } }
		[Column(Storage="_RFC", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt", UpdateCheck=UpdateCheck.Never)]
		public short? IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		/// <summary>
		/// The four rates are nullable decimals, so a null rate is kept apart from a rate of 0.
		/// </summary>
		[Column(Storage="_IvaT", DbType="Decimal(18,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? IvaT { get { return this._IvaT; } set { this._IvaT = value; } }
		[Column(Storage="_IEPS", DbType="Decimal(18,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? IEPS { get { return this._IEPS; } set { this._IEPS = value; } }
		[Column(Storage="_IvaR", DbType="Decimal(18,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? IvaR { get { return this._IvaR; } set { this._IvaR = value; } }
		[Column(Storage="_ISR", DbType="Decimal(18,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? ISR { get { return this._ISR; } set { this._ISR = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.SucursalImpuestosLocales")]
	public partial class SucursalImpuestosLocale
	{
		/// <summary>
		/// Local taxes also use an identity key. IDSucursal is NOT NULL here while RFC may be null.
		/// </summary>
		private int _IDImpuestoLocal;
		private string _RFC;
		private short _IDSucursal;
		private string _Descripcion;
		private decimal? _TasaTraslado;
		private decimal? _TasaRetencion;
		private DateTime _FechaModificacion;

		/// <summary>
		/// Generated on insert. SucursalImpuestosLocalesProducto.IDImpuestoLocal refers to this
		/// value by number only, since no association is mapped between the two classes.
		/// </summary>
		[Column(Storage="_IDImpuestoLocal", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDImpuestoLocal { get { return this._IDImpuestoLocal; } set { this._IDImpuestoLocal = value; } }
		[Column(Storage="_RFC", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		[Column(Storage="_TasaTraslado", DbType="Decimal(18,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? TasaTraslado { get { return this._TasaTraslado; } set { this._TasaTraslado = value; } }
		[Column(Storage="_TasaRetencion", DbType="Decimal(18,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? TasaRetencion { get { return this._TasaRetencion; } set { this._TasaRetencion = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.SucursalImpuestosLocalesProductos")]
	public partial class SucursalImpuestosLocalesProducto
	{
		/// <summary>
		/// Link rows between a product and a local tax. The key repeats the product's three key
		/// columns and adds IDImpuestoLocal.
		/// </summary>
		private string _RFC;
		private short _IDSucursal;
		private string _IDProducto;
		private int _IDImpuestoLocal;
		private EntityRef<SucursalProducto> _SucursalProducto;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_IDProducto", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IDProducto { get { return this._IDProducto; } set { this._IDProducto = value; } }
		/// <summary>
		/// The only key part the SucursalProducto setter never touches; it must be set directly.
		/// </summary>
		[Column(Storage="_IDImpuestoLocal", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDImpuestoLocal { get { return this._IDImpuestoLocal; } set { this._IDImpuestoLocal = value; } }
		/// <summary>
		/// Foreign key side of the product link; the SucursalImpuestosLocalesProductos collection
		/// on SucursalProducto is the other side.
		/// </summary>
		[Association(Name="SucursalProducto_SucursalImpuestosLocalesProducto", Storage="_SucursalProducto", ThisKey="RFC,IDSucursal,IDProducto", OtherKey="RFC,IDSucursal,IDProducto", IsForeignKey=true)]
		public SucursalProducto SucursalProducto
		{
			get { return this._SucursalProducto.Entity; }
			set
			{
				SucursalProducto previousValue = this._SucursalProducto.Entity;
				if (previousValue != value || !this._SucursalProducto.HasLoadedOrAssignedValue)
				{
					// Clearing this reference before removing this link from the old product's set
					// matters. The set's detach callback then calls back into this setter with
					// null, finds nothing left to detach and returns.
					if (previousValue != null)
					{
						this._SucursalProducto.Entity = null;
						previousValue.SucursalImpuestosLocalesProductos.Remove(this);
					}
					// Stored before the Add below, so the attach callback calling back here with
					// the same product sees no change.
					this._SucursalProducto.Entity = value;
					if (value != null)
					{
						value.SucursalImpuestosLocalesProductos.Add(this);
						// Example: a product keyed ("AAA", 3, "P-01") copies all three parts here.
						// With IDImpuestoLocal set to 7, the link's key becomes ("AAA", 3, "P-01",
						// 7).
						this._RFC = value.RFC;
						this._IDSucursal = value.IDSucursal;
						this._IDProducto = value.IDProducto;
					}
					else
					{
						// Detaching resets the three product key parts to null, 0 and null;
						// IDImpuestoLocal keeps its value.
						this._RFC = default(string);
						this._IDSucursal = default(short);
						this._IDProducto = default(string);
					}
				}
			}
		}
	}

	[Table(Name="dbo.SucursalProductos")]
	public partial class SucursalProducto
	{
		/// <summary>
		/// Products are keyed by branch plus IDProducto, a caller-supplied text up to 50
		/// characters.
		/// </summary>
		private string _RFC;
		private short _IDSucursal;
		private string _IDProducto;
		private string _Descripcion;
		private string _Unidad;
		private decimal _ValorUnitario;
		private int _IDImpuesto;
		private DateTime _FechaModificacion;
		private EntitySet<SucursalImpuestosLocalesProducto> _SucursalImpuestosLocalesProductos;

		public SucursalProducto()
		{
			// The set is created here with the attach and detach callbacks below, so changes made
			// through the collection reach each link's SucursalProducto setter.
			this._SucursalImpuestosLocalesProductos = new EntitySet<SucursalImpuestosLocalesProducto>(attach_SucursalImpuestosLocalesProductos, detach_SucursalImpuestosLocalesProductos);
		}

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_IDProducto", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IDProducto { get { return this._IDProducto; } set { this._IDProducto = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(1000)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		[Column(Storage="_Unidad", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string Unidad { get { return this._Unidad; } set { this._Unidad = value; } }
		/// <summary>
		/// Decimal(18,6) NOT NULL: 12 integer digits and 6 decimals, 0 when unset.
		/// </summary>
		[Column(Storage="_ValorUnitario", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal ValorUnitario { get { return this._ValorUnitario; } set { this._ValorUnitario = value; } }
		/// <summary>
		/// Holds a federal tax id, but no association to SucursalImpuestosFederale is mapped, so
		/// nothing here loads or checks that row.
		/// </summary>
		[Column(Storage="_IDImpuesto", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int IDImpuesto { get { return this._IDImpuesto; } set { this._IDImpuesto = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		[Association(Name="SucursalProducto_SucursalImpuestosLocalesProducto", Storage="_SucursalImpuestosLocalesProductos", ThisKey="RFC,IDSucursal,IDProducto", OtherKey="RFC,IDSucursal,IDProducto")]
		public EntitySet<SucursalImpuestosLocalesProducto> SucursalImpuestosLocalesProductos { get { return this._SucursalImpuestosLocalesProductos; } set { this._SucursalImpuestosLocalesProductos.Assign(value); } }

		/// <summary>
		/// Runs when a link is added to the set. The link's setter then copies this product's RFC,
		/// IDSucursal and IDProducto onto it.
		/// </summary>
		private void attach_SucursalImpuestosLocalesProductos(SucursalImpuestosLocalesProducto entity) { entity.SucursalProducto = this; }
		/// <summary>
		/// Runs when a link is removed from the set. The link's setter clears its three product key
		/// parts, leaving RFC null, IDSucursal 0 and IDProducto null.
		/// </summary>
		private void detach_SucursalImpuestosLocalesProductos(SucursalImpuestosLocalesProducto entity) { entity.SucursalProducto = null; }
	}

	[Table(Name="dbo.SucursalSeries")]
	public partial class SucursalSery
	{
	}
}
