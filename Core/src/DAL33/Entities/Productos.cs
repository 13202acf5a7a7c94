/*
 * Maps products and branch tax settings for LINQ to SQL. SucursalProductos is keyed by RFC,
 * IDSucursal and IDProducto and reaches two catalogs through read-only references. It owns a set
 * of link rows that repeat its three key columns plus an IDImpuestoLocal. The product's IDImpuesto
 * holds a value of the federal tax identity, and the link's IDImpuestoLocal holds a value of the
 * local tax identity. Neither of these pairs is declared as an association here, so queries join
 * them explicitly. The product constructor wires the child set so that added links take the
 * product's key.
 */
#pragma warning disable 1591

// Entity classes of Fenix33DataClassesDataContext (LINQ to SQL attribute mapping): products and branch taxes.
// Tables shared with Core.DAL keep that side's names, keys and column types; each class
// carries the columns the DAL33 code reads or writes. Non-key columns use UpdateCheck.Never.
namespace Core.DAL33
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[Table(Name="dbo.SucursalProductos")]
	public partial class SucursalProductos
	{
		/// <summary>
		/// RFC, IDSucursal and IDProducto form the product key and are copied into every link row
		/// added to the set below.
		/// </summary>
		private string _RFC;
		private short _IDSucursal;
		private string _IDProducto;
		private string _Descripcion;
		private string _Unidad;
		private decimal _ValorUnitario;
		/// <summary>
		/// Non-nullable and not declared as an association, so a new product sends 0 unless a
		/// caller sets IDImpuesto.
		/// </summary>
		private int _IDImpuesto;
		/// <summary>
		/// Decimal(18,6): up to 12 integer and 6 decimal digits, as for ValorUnitario.
		/// </summary>
		private decimal _BaseGravable;
		private string _IdClaveProdServ;
		/// <summary>
		/// Foreign-key column for the CatClaveUnidad reference; at most 3 characters.
		/// </summary>
		private string _IdClaveUnidad;
		/// <summary>
		/// Foreign-key column for the c_ObjetoImp reference, matched against its CLAVE column.
		/// </summary>
		private string _IdObjetoImp;
		private DateTime _FechaModificacion;
		/// <summary>
		/// Default EntityRefs: their Entity is null on a new object until the DataContext loads the
		/// row.
		/// </summary>
		private EntityRef<CatClaveUnidad> _CatClaveUnidad;
		private EntityRef<c_ObjetoImp> _c_ObjetoImp;
		/// <summary>
		/// Child links to local taxes, created in the constructor with an add callback.
		/// </summary>
		private EntitySet<SucursalImpuestosLocalesProducto> _SucursalImpuestosLocalesProducto;

		public SucursalProductos()
		{
			// On each add, the link gets the product's RFC, IDSucursal and IDProducto as they are
			// at that moment, e.g. product (X, 3, P1) gives the link (X, 3, P1, tax id); set the
			// product key before adding children, and no action runs on remove.
			this._SucursalImpuestosLocalesProducto = new EntitySet<SucursalImpuestosLocalesProducto>(e => { e.RFC = this._RFC; e.IDSucursal = this._IDSucursal; e.IDProducto = this._IDProducto; }, null);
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
		[Column(Storage="_ValorUnitario", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal ValorUnitario { get { return this._ValorUnitario; } set { this._ValorUnitario = value; } }
		[Column(Storage="_IDImpuesto", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int IDImpuesto { get { return this._IDImpuesto; } set { this._IDImpuesto = value; } }
		[Column(Storage="_BaseGravable", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal BaseGravable { get { return this._BaseGravable; } set { this._BaseGravable = value; } }
		[Column(Storage="_IdClaveProdServ", DbType="NVarChar(8)", UpdateCheck=UpdateCheck.Never)]
		public string IdClaveProdServ { get { return this._IdClaveProdServ; } set { this._IdClaveProdServ = value; } }
		[Column(Storage="_IdClaveUnidad", DbType="NVarChar(3)", UpdateCheck=UpdateCheck.Never)]
		public string IdClaveUnidad { get { return this._IdClaveUnidad; } set { this._IdClaveUnidad = value; } }
		[Column(Storage="_IdObjetoImp", DbType="NVarChar(2)", UpdateCheck=UpdateCheck.Never)]
		public string IdObjetoImp { get { return this._IdObjetoImp; } set { this._IdObjetoImp = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		/// <summary>
		/// Read-only: to change the unit, write IdClaveUnidad directly.
		/// </summary>
		[Association(Name="CatClaveUnidad_SucursalProductos", Storage="_CatClaveUnidad", ThisKey="IdClaveUnidad", OtherKey="IdClaveUnidad", IsForeignKey=true)]
		public CatClaveUnidad CatClaveUnidad { get { return this._CatClaveUnidad.Entity; } }
		/// <summary>
		/// The other key is CLAVE, not an Id-prefixed column like the other catalog.
		/// </summary>
		[Association(Name="c_ObjetoImp_SucursalProductos", Storage="_c_ObjetoImp", ThisKey="IdObjetoImp", OtherKey="CLAVE", IsForeignKey=true)]
		public c_ObjetoImp c_ObjetoImp { get { return this._c_ObjetoImp.Entity; } }
		/// <summary>
		/// The setter uses Assign, which replaces the contents of the existing set and keeps the
		/// instance built in the constructor with its add callback.
		/// </summary>
		[Association(Name="SucursalProductos_SucursalImpuestosLocalesProducto", Storage="_SucursalImpuestosLocalesProducto", ThisKey="RFC,IDSucursal,IDProducto", OtherKey="RFC,IDSucursal,IDProducto")]
		public EntitySet<SucursalImpuestosLocalesProducto> SucursalImpuestosLocalesProducto { get { return this._SucursalImpuestosLocalesProducto; } set { this._SucursalImpuestosLocalesProducto.Assign(value); } }
	}

	[Table(Name="dbo.SucursalImpuestosLocalesProductos")]
	public partial class SucursalImpuestosLocalesProducto
	{
		/// <summary>
		/// All four columns form the key and there are no other columns, so a product and local tax
		/// pair exists at most once and rows are only inserted or deleted.
		/// </summary>
		private string _RFC;
		private short _IDSucursal;
		private string _IDProducto;
		private int _IDImpuestoLocal;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_IDProducto", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IDProducto { get { return this._IDProducto; } set { this._IDProducto = value; } }
		[Column(Storage="_IDImpuestoLocal", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDImpuestoLocal { get { return this._IDImpuestoLocal; } set { this._IDImpuestoLocal = value; } }
	}

	[Table(Name="dbo.SucursalImpuestosFederales")]
	public partial class SucursalImpuestosFederale
	{
		/// <summary>
		/// Identity key generated on insert; RFC and IDSucursal are nullable ordinary columns here,
		/// not part of the key.
		/// </summary>
		private int _IDImpuesto;
		private string _RFC;
		private short? _IDSucursal;
		private string _Descripcion;
		/// <summary>
		/// Every rate and flag is nullable, so null is distinct from a stored 0 or false.
		/// </summary>
		private decimal? _IvaT;
		private bool? _IvaTExento;
		private decimal? _IEPS;
		/// <summary>
		/// The cuota amounts pair with their CuotaPorUnidad and CausaIVA bits, one group for IEPST
		/// and one for IEPSR.
		/// </summary>
		private decimal? _IEPSTCuota;
		private bool? _IEPSTCuotaPorUnidad;
		private bool? _IEPSTCausaIVA;
		/// <summary>
		/// Separate nullable values for IvaR, ISR and IEPSR.
		/// </summary>
		private decimal? _IvaR;
		private decimal? _ISR;
		private decimal? _IEPSR;
		private decimal? _IEPSRCuota;
		private bool? _IEPSRCuotaPorUnidad;
		private bool? _IEPSRCausaIVA;
		/// <summary>
		/// Required DateTime; must be set before saving.
		/// </summary>
		private DateTime _FechaModificacion;

		[Column(Storage="_IDImpuesto", DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDImpuesto { get { return this._IDImpuesto; } set { this._IDImpuesto = value; } }
		[Column(Storage="_RFC", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt", UpdateCheck=UpdateCheck.Never)]
		public short? IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		[Column(Storage="_IvaT", DbType="Decimal(18,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? IvaT { get { return this._IvaT; } set { this._IvaT = value; } }
		[Column(Storage="_IvaTExento", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public bool? IvaTExento { get { return this._IvaTExento; } set { this._IvaTExento = value; } }
		[Column(Storage="_IEPS", DbType="Decimal(18,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? IEPS { get { return this._IEPS; } set { this._IEPS = value; } }
		[Column(Storage="_IEPSTCuota", DbType="Decimal(18,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? IEPSTCuota { get { return this._IEPSTCuota; } set { this._IEPSTCuota = value; } }
		[Column(Storage="_IEPSTCuotaPorUnidad", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public bool? IEPSTCuotaPorUnidad { get { return this._IEPSTCuotaPorUnidad; } set { this._IEPSTCuotaPorUnidad = value; } }
		[Column(Storage="_IEPSTCausaIVA", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public bool? IEPSTCausaIVA { get { return this._IEPSTCausaIVA; } set { this._IEPSTCausaIVA = value; } }
		[Column(Storage="_IvaR", DbType="Decimal(18,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? IvaR { get { return this._IvaR; } set { this._IvaR = value; } }
		[Column(Storage="_ISR", DbType="Decimal(18,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? ISR { get { return this._ISR; } set { this._ISR = value; } }
		[Column(Storage="_IEPSR", DbType="Decimal(18,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? IEPSR { get { return this._IEPSR; } set { this._IEPSR = value; } }
		[Column(Storage="_IEPSRCuota", DbType="Decimal(18,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? IEPSRCuota { get { return this._IEPSRCuota; } set { this._IEPSRCuota = value; } }
		[Column(Storage="_IEPSRCuotaPorUnidad", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public bool? IEPSRCuotaPorUnidad { get { return this._IEPSRCuotaPorUnidad; } set { this._IEPSRCuotaPorUnidad = value; } }
		[Column(Storage="_IEPSRCausaIVA", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public bool? IEPSRCausaIVA { get { return this._IEPSRCausaIVA; } set { this._IEPSRCausaIVA = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.SucursalImpuestosLocales")]
	public partial class SucursalImpuestosLocale
	{
		/// <summary>
		/// Identity key generated on insert and read back, 0 on a new object until then.
		/// </summary>
		private int _IDImpuestoLocal;
		private string _RFC;
		/// <summary>
		/// Here IDSucursal is required, while in SucursalImpuestosFederale it may be null.
		/// </summary>
		private short _IDSucursal;
		private string _Descripcion;
		/// <summary>
		/// Both rates are Decimal(18,6) and nullable, so a tax may define only one of them.
		/// </summary>
		private decimal? _TasaTraslado;
		private decimal? _TasaRetencion;

		[Column(Storage="_IDImpuestoLocal", DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
	}
}

#pragma warning restore 1591
