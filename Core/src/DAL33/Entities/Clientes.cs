#pragma warning disable 1591

// Entity classes of Fenix33DataClassesDataContext (LINQ to SQL attribute mapping): clients, their addresses and their verification queue.
// Tables shared with Core.DAL keep that side's names, keys and column types; each class
// carries the columns the DAL33 code reads or writes. Non-key columns use UpdateCheck.Never.
namespace Core.DAL33
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Xml.Linq;

	[Table(Name="dbo.Direcciones")]
	public partial class Direccione
	{
		/// <summary>
		/// Backing field for an identity key: a new Direccione holds 0 here until SubmitChanges
		/// inserts the row and reads back the value the database generated.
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
		/// <summary>
		/// A DateTime left at its default (year 1) is below the range of SQL Server datetime, which
		/// starts in 1753, so it must be set before an insert or update.
		/// </summary>
		private DateTime _FechaModificacion;

		/// <summary>
		/// IsDbGenerated keeps this column out of the INSERT and has LINQ to SQL copy the generated
		/// value back into the object afterwards.
		/// </summary>
		[Column(Storage="_IDDireccion", DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		/// <summary>
		/// Referencia allows 250 characters, more than the 100 of the other free-text address
		/// fields.
		/// </summary>
		[Column(Storage="_Referencia", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Referencia { get { return this._Referencia; } set { this._Referencia = value; } }
		[Column(Storage="_Municipio", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string Municipio { get { return this._Municipio; } set { this._Municipio = value; } }
		[Column(Storage="_Estado", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string Estado { get { return this._Estado; } set { this._Estado = value; } }
		[Column(Storage="_Pais", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string Pais { get { return this._Pais; } set { this._Pais = value; } }
		/// <summary>
		/// CP allows at most 10 characters.
		/// </summary>
		[Column(Storage="_CP", DbType="NVarChar(10)", UpdateCheck=UpdateCheck.Never)]
		public string CP { get { return this._CP; } set { this._CP = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.SucursalClienteProveedores")]
	public partial class SucursalClienteProveedores
	{
		/// <summary>
		/// RFC, IDSucursal and RFCCP form the composite key, so one RFCCP may appear once for each
		/// RFC and branch pair, e.g. the same RFCCP under branches 1 and 2 is two rows.
		/// </summary>
		private string _RFC;
		private short _IDSucursal;
		private string _RFCCP;
		private string _RazonSocial;
		private string _NombreComercial;
		/// <summary>
		/// IDGiro is non-nullable, so a new object sends 0 unless a caller sets it.
		/// </summary>
		private short _IDGiro;
		private string _NumCtaPago;
		private bool _TipoEmpresa;
		/// <summary>
		/// The whole Contacto element is stored in an xml column and read back as an XElement; null
		/// means no contact data.
		/// </summary>
		private XElement _Contacto;
		/// <summary>
		/// Nullable because a client may have no address; it is the foreign-key column that the
		/// Direccione association matches against Direccione.IDDireccion.
		/// </summary>
		private int? _IDDireccion;
		private string _IdUsoCFDI;
		private string _ResidenciaFiscal;
		private string _NumRegIdTrib;
		private string _IdRegimen;
		/// <summary>
		/// Nullable status code; when null, the CatEstatusVerificacion reference resolves to null.
		/// </summary>
		private short? _IdEstatusVerificacion;
		/// <summary>
		/// Both EntityRef fields stay at their default on a newly built object, so their Entity is
		/// null until the DataContext loads the row or a setter assigns one.
		/// </summary>
		private EntityRef<Direccione> _Direccione;
		private EntityRef<CatEstatusVerificacion> _CatEstatusVerificacion;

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
		[Column(Storage="_IdUsoCFDI", DbType="NVarChar(4)", UpdateCheck=UpdateCheck.Never)]
		public string IdUsoCFDI { get { return this._IdUsoCFDI; } set { this._IdUsoCFDI = value; } }
		[Column(Storage="_ResidenciaFiscal", DbType="NVarChar(3)", UpdateCheck=UpdateCheck.Never)]
		public string ResidenciaFiscal { get { return this._ResidenciaFiscal; } set { this._ResidenciaFiscal = value; } }
		[Column(Storage="_NumRegIdTrib", DbType="NVarChar(40)", UpdateCheck=UpdateCheck.Never)]
		public string NumRegIdTrib { get { return this._NumRegIdTrib; } set { this._NumRegIdTrib = value; } }
		[Column(Storage="_IdRegimen", DbType="NVarChar(3)", UpdateCheck=UpdateCheck.Never)]
		public string IdRegimen { get { return this._IdRegimen; } set { this._IdRegimen = value; } }
		[Column(Storage="_IdEstatusVerificacion", DbType="SmallInt", UpdateCheck=UpdateCheck.Never)]
		public short? IdEstatusVerificacion { get { return this._IdEstatusVerificacion; } set { this._IdEstatusVerificacion = value; } }
		/// <summary>
		/// The key column lives in IDDireccion, so the reference and the raw id must agree; the
		/// setter below keeps them aligned.
		/// </summary>
		[Association(Name="Direccione_SucursalClienteProveedores", Storage="_Direccione", ThisKey="IDDireccion", OtherKey="IDDireccion", IsForeignKey=true)]
		public Direccione Direccione
		{
			get { return this._Direccione.Entity; }
			// Assigning an address copies its current IDDireccion, e.g. an address with id 42 sets
			// IDDireccion to 42, and null sets IDDireccion to null; an address not yet inserted
			// still carries 0.
			set
			{
				this._Direccione.Entity = value;
				this._IDDireccion = (value != null) ? value.IDDireccion : default(int?);
			}
		}
		/// <summary>
		/// Read-only reference: to change the status, write IdEstatusVerificacion directly.
		/// </summary>
		[Association(Name="CatEstatusVerificacion_SucursalClienteProveedores", Storage="_CatEstatusVerificacion", ThisKey="IdEstatusVerificacion", OtherKey="IdEstatusVerificacion", IsForeignKey=true)]
		public CatEstatusVerificacion CatEstatusVerificacion { get { return this._CatEstatusVerificacion.Entity; } }
	}

	[Table(Name="dbo.SucursalClienteProveedoresDirs")]
	public partial class SucursalClienteProveedoresDir
	{
		/// <summary>
		/// Four key columns: the client triple plus IDDireccion, so one client can have several
		/// rows here, one per address.
		/// </summary>
		private string _RFC;
		private short _IDSucursal;
		private string _RFCCP;
		private int _IDDireccion;
		private string _RazonSocial;
		private string _Correo;
		private string _ResidenciaFiscal;
		private string _NumRegIdTrib;
		private DateTime _FechaModificacion;
		private EntityRef<Direccione> _Direccione;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_RFCCP", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFCCP { get { return this._RFCCP; } set { this._RFCCP = value; } }
		/// <summary>
		/// Unlike in SucursalClienteProveedores, IDDireccion is non-nullable and part of the key.
		/// </summary>
		[Column(Storage="_IDDireccion", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDDireccion { get { return this._IDDireccion; } set { this._IDDireccion = value; } }
		[Column(Storage="_RazonSocial", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string RazonSocial { get { return this._RazonSocial; } set { this._RazonSocial = value; } }
		[Column(Storage="_Correo", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Correo { get { return this._Correo; } set { this._Correo = value; } }
		[Column(Storage="_ResidenciaFiscal", DbType="NVarChar(3)", UpdateCheck=UpdateCheck.Never)]
		public string ResidenciaFiscal { get { return this._ResidenciaFiscal; } set { this._ResidenciaFiscal = value; } }
		[Column(Storage="_NumRegIdTrib", DbType="NVarChar(40)", UpdateCheck=UpdateCheck.Never)]
		public string NumRegIdTrib { get { return this._NumRegIdTrib; } set { this._NumRegIdTrib = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		[Association(Name="Direccione_SucursalClienteProveedoresDir", Storage="_Direccione", ThisKey="IDDireccion", OtherKey="IDDireccion", IsForeignKey=true)]
		public Direccione Direccione
		{
			get { return this._Direccione.Entity; }
			// Because IDDireccion is a plain int here, assigning null stores 0 rather than null,
			// and 0 then becomes part of this row's key.
			set
			{
				this._Direccione.Entity = value;
				this._IDDireccion = (value != null) ? value.IDDireccion : default(int);
			}
		}
	}

	[Table(Name="dbo.SucursalClienteVerificaciones")]
	public partial class SucursalClienteVerificaciones
	{
		/// <summary>
		/// Same three-column key as SucursalClienteProveedores, so there is at most one
		/// verification row per client.
		/// </summary>
		private string _RFC;
		private short _IDSucursal;
		private string _RFCCP;
		/// <summary>
		/// Verificado is a required bit, while IdEstatusVerificacion may be null; this class
		/// declares no association for the status.
		/// </summary>
		private bool _Verificado;
		private short? _IdEstatusVerificacion;
		private DateTime _FechaModificacion;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_RFCCP", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFCCP { get { return this._RFCCP; } set { this._RFCCP = value; } }
		[Column(Storage="_Verificado", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Verificado { get { return this._Verificado; } set { this._Verificado = value; } }
		[Column(Storage="_IdEstatusVerificacion", DbType="SmallInt", UpdateCheck=UpdateCheck.Never)]
		public short? IdEstatusVerificacion { get { return this._IdEstatusVerificacion; } set { this._IdEstatusVerificacion = value; } }
		/// <summary>
		/// Like every required DateTime here, FechaModificacion must be given a real value before
		/// an insert or update.
		/// </summary>
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}
}

#pragma warning restore 1591
