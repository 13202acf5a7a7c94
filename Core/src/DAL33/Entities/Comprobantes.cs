/*
 * Maps invoice data for LINQ to SQL. Comprobante rows are keyed by RFC, Serie and Folio, yet most
 * related tables hang off the FolioGUID text column instead. ComprobanteRelacion,
 * ComprobanteCancelacion and InfoCancelacion use a FolioGUID value as their key, and both
 * Comprobante EntitySets join on FolioGUID rather than on the primary key. ComprobanteEmision
 * repeats the invoice's three-part key and refers back to it. EmpresaSolicitudesCancelacion has no
 * declared link to the other classes and is keyed by RFC and UUIDCancelacion.
 */
#pragma warning disable 1591

// Entity classes of Fenix33DataClassesDataContext (LINQ to SQL attribute mapping): invoices, their relations and cancellations.
// Tables shared with Core.DAL keep that side's names, keys and column types; each class
// carries the columns the DAL33 code reads or writes. Non-key columns use UpdateCheck.Never.
namespace Core.DAL33
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Xml.Linq;

	[Table(Name="dbo.Comprobantes")]
	public partial class Comprobante
	{
		/// <summary>
		/// RFC, Serie and Folio together form the primary key; FolioGUID below is not part of it.
		/// </summary>
		private string _RFC;
		private string _Serie;
		private long _Folio;
		/// <summary>
		/// Both EntitySets find related rows by matching this value, not the primary key, so
		/// related rows only show up once FolioGUID holds the matching text.
		/// </summary>
		private string _FolioGUID;
		private string _RFCCP;
		private string _RazonSocial;
		/// <summary>
		/// TinyInt maps to byte, so TipoDoc and Status hold 0 to 255.
		/// </summary>
		private byte _TipoDoc;
		/// <summary>
		/// Three separate xml columns, each nullable and each read back as a whole XElement.
		/// </summary>
		private XElement _XMLV3;
		private XElement _XMLDGMC;
		private XElement _Addenda;
		/// <summary>
		/// Decimal(18,6) allows 12 digits before the point and 6 after, e.g. 123456789012.123456;
		/// Subtotal and Total are required, Descuento and TipoCambio may be null.
		/// </summary>
		private decimal _Subtotal;
		private decimal? _Descuento;
		private decimal _Total;
		private decimal? _TipoCambio;
		/// <summary>
		/// Moneda and Version hold at most 3 and 5 characters.
		/// </summary>
		private string _Moneda;
		private string _Version;
		private string _ClaveConfirmacion;
		private byte _Status;
		private string _PAC;
		/// <summary>
		/// FechaEmision and FechaModificacion are required DateTime columns and must be set before
		/// saving.
		/// </summary>
		private DateTime _FechaEmision;
		private DateTime _FechaModificacion;
		/// <summary>
		/// One-to-many sets joined on FolioGUID; a new Comprobante gets them from the constructor
		/// below.
		/// </summary>
		private EntitySet<ComprobanteRelacion> _ComprobanteRelacions;
		private EntitySet<SucursalPagosDocumentosRel> _SucursalPagosDocumentosRels;

		/// <summary>
		/// The sets are created without add or remove callbacks, so a child added to them does not
		/// get this invoice's FolioGUID copied in; it must already carry the matching value.
		/// </summary>
		public Comprobante()
		{
			this._ComprobanteRelacions = new EntitySet<ComprobanteRelacion>();
			this._SucursalPagosDocumentosRels = new EntitySet<SucursalPagosDocumentosRel>();
		}

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_Serie", DbType="NVarChar(25) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Serie { get { return this._Serie; } set { this._Serie = value; } }
		[Column(Storage="_Folio", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long Folio { get { return this._Folio; } set { this._Folio = value; } }
		[Column(Storage="_FolioGUID", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string FolioGUID { get { return this._FolioGUID; } set { this._FolioGUID = value; } }
		[Column(Storage="_RFCCP", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFCCP { get { return this._RFCCP; } set { this._RFCCP = value; } }
		[Column(Storage="_RazonSocial", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string RazonSocial { get { return this._RazonSocial; } set { this._RazonSocial = value; } }
		[Column(Storage="_TipoDoc", DbType="TinyInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public byte TipoDoc { get { return this._TipoDoc; } set { this._TipoDoc = value; } }
		[Column(Storage="_XMLV3", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public XElement XMLV3 { get { return this._XMLV3; } set { this._XMLV3 = value; } }
		[Column(Storage="_XMLDGMC", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public XElement XMLDGMC { get { return this._XMLDGMC; } set { this._XMLDGMC = value; } }
		[Column(Storage="_Addenda", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public XElement Addenda { get { return this._Addenda; } set { this._Addenda = value; } }
		[Column(Storage="_Subtotal", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Subtotal { get { return this._Subtotal; } set { this._Subtotal = value; } }
		[Column(Storage="_Descuento", DbType="Decimal(18,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? Descuento { get { return this._Descuento; } set { this._Descuento = value; } }
		[Column(Storage="_Total", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Total { get { return this._Total; } set { this._Total = value; } }
		[Column(Storage="_TipoCambio", DbType="Decimal(18,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? TipoCambio { get { return this._TipoCambio; } set { this._TipoCambio = value; } }
		[Column(Storage="_Moneda", DbType="NVarChar(3)", UpdateCheck=UpdateCheck.Never)]
		public string Moneda { get { return this._Moneda; } set { this._Moneda = value; } }
		[Column(Storage="_Version", DbType="NVarChar(5)", UpdateCheck=UpdateCheck.Never)]
		public string Version { get { return this._Version; } set { this._Version = value; } }
		[Column(Storage="_ClaveConfirmacion", DbType="NVarChar(5)", UpdateCheck=UpdateCheck.Never)]
		public string ClaveConfirmacion { get { return this._ClaveConfirmacion; } set { this._ClaveConfirmacion = value; } }
		[Column(Storage="_Status", DbType="TinyInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public byte Status { get { return this._Status; } set { this._Status = value; } }
		[Column(Storage="_PAC", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string PAC { get { return this._PAC; } set { this._PAC = value; } }
		[Column(Storage="_FechaEmision", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaEmision { get { return this._FechaEmision; } set { this._FechaEmision = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		/// <summary>
		/// Matches ComprobanteRelacion.FolioGUID, so this set holds the relations in which this
		/// invoice is the first GUID, not those in which it is FolioGUIDRelacionado.
		/// </summary>
		[Association(Name="Comprobante_ComprobanteRelacion", Storage="_ComprobanteRelacions", ThisKey="FolioGUID", OtherKey="FolioGUID")]
		public EntitySet<ComprobanteRelacion> ComprobanteRelacions { get { return this._ComprobanteRelacions; } set { this._ComprobanteRelacions.Assign(value); } }
		/// <summary>
		/// Matches this invoice's FolioGUID against the UUIDRelacionado column of
		/// SucursalPagosDocumentosRel.
		/// </summary>
		[Association(Name="Comprobante_SucursalPagosDocumentosRel", Storage="_SucursalPagosDocumentosRels", ThisKey="FolioGUID", OtherKey="UUIDRelacionado")]
		public EntitySet<SucursalPagosDocumentosRel> SucursalPagosDocumentosRels { get { return this._SucursalPagosDocumentosRels; } set { this._SucursalPagosDocumentosRels.Assign(value); } }
	}

	[Table(Name="dbo.ComprobanteEmisions")]
	public partial class ComprobanteEmision
	{
		/// <summary>
		/// The key mirrors Comprobante's RFC, Serie and Folio, so each invoice has at most one
		/// emission row.
		/// </summary>
		private string _RFC;
		private string _Serie;
		private long _Folio;
		private string _FolioGUID;
		/// <summary>
		/// IDSucursal and Username record where and by whom the row was made; IDSucursal is
		/// required, Username may be null.
		/// </summary>
		private short _IDSucursal;
		private string _Username;
		private DateTime _FechaModificacion;
		private EntityRef<Comprobante> _Comprobante;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_Serie", DbType="NVarChar(25) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Serie { get { return this._Serie; } set { this._Serie = value; } }
		[Column(Storage="_Folio", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long Folio { get { return this._Folio; } set { this._Folio = value; } }
		[Column(Storage="_FolioGUID", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string FolioGUID { get { return this._FolioGUID; } set { this._FolioGUID = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_Username", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string Username { get { return this._Username; } set { this._Username = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		/// <summary>
		/// Three-column association: all of RFC, Serie and Folio must match the invoice.
		/// </summary>
		[Association(Name="Comprobante_ComprobanteEmision", Storage="_Comprobante", ThisKey="RFC,Serie,Folio", OtherKey="RFC,Serie,Folio", IsForeignKey=true)]
		public Comprobante Comprobante
		{
			get { return this._Comprobante.Entity; }
			// Assigning an invoice copies its three key values, e.g. RFC X, Serie A, Folio 10;
			// assigning null clears them to null, null and 0, which also changes this row's own
			// key.
			set
			{
				this._Comprobante.Entity = value;
				this._RFC = (value != null) ? value.RFC : default(string);
				this._Serie = (value != null) ? value.Serie : default(string);
				this._Folio = (value != null) ? value.Folio : default(long);
			}
		}
	}

	[Table(Name="dbo.ComprobanteRelacions")]
	public partial class ComprobanteRelacion
	{
		/// <summary>
		/// The key is the pair of GUIDs, so a given pair appears once, and IdTipoRelacion, outside
		/// the key, holds a single relation type for it.
		/// </summary>
		private string _FolioGUID;
		private string _FolioGUIDRelacionado;
		private int _IdTipoRelacion;
		private DateTime _FechaModificacion;

		[Column(Storage="_FolioGUID", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string FolioGUID { get { return this._FolioGUID; } set { this._FolioGUID = value; } }
		[Column(Storage="_FolioGUIDRelacionado", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string FolioGUIDRelacionado { get { return this._FolioGUIDRelacionado; } set { this._FolioGUIDRelacionado = value; } }
		[Column(Storage="_IdTipoRelacion", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int IdTipoRelacion { get { return this._IdTipoRelacion; } set { this._IdTipoRelacion = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.ComprobanteCancelacions")]
	public partial class ComprobanteCancelacion
	{
		/// <summary>
		/// Keyed by FolioGUID alone: at most one cancellation row per invoice GUID.
		/// </summary>
		private string _FolioGUID;
		private byte _IdStatusCancelacion;
		/// <summary>
		/// Pendiente is a required bit, false unless a caller sets it.
		/// </summary>
		private bool _Pendiente;
		private DateTime _FechaModificacion;

		[Column(Storage="_FolioGUID", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string FolioGUID { get { return this._FolioGUID; } set { this._FolioGUID = value; } }
		[Column(Storage="_IdStatusCancelacion", DbType="TinyInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public byte IdStatusCancelacion { get { return this._IdStatusCancelacion; } set { this._IdStatusCancelacion = value; } }
		[Column(Storage="_Pendiente", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Pendiente { get { return this._Pendiente; } set { this._Pendiente = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.InfoCancelacion")]
	public partial class InfoCancelacion
	{
		/// <summary>
		/// Note the casing FolioGuid in this class, unlike FolioGUID elsewhere; queries must use
		/// the property name as written.
		/// </summary>
		private string _FolioGuid;
		private string _MotivoCancelacion;
		private string _FolioSustitucion;
		private DateTime _FechaModificacion;

		[Column(Storage="_FolioGuid", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string FolioGuid { get { return this._FolioGuid; } set { this._FolioGuid = value; } }
		/// <summary>
		/// MotivoCancelacion holds up to 2 characters; FolioSustitucion may be null.
		/// </summary>
		[Column(Storage="_MotivoCancelacion", DbType="NVarChar(2)", UpdateCheck=UpdateCheck.Never)]
		public string MotivoCancelacion { get { return this._MotivoCancelacion; } set { this._MotivoCancelacion = value; } }
		[Column(Storage="_FolioSustitucion", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string FolioSustitucion { get { return this._FolioSustitucion; } set { this._FolioSustitucion = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.EmpresaSolicitudesCancelacions")]
	public partial class EmpresaSolicitudesCancelacion
	{
		/// <summary>
		/// RFC and UUIDCancelacion form the key, so a UUID can be stored once per RFC.
		/// </summary>
		private string _RFC;
		private string _UUIDCancelacion;
		/// <summary>
		/// Notificada is a required bit, false unless a caller sets it.
		/// </summary>
		private bool _Notificada;
		private DateTime _FechaModificacion;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_UUIDCancelacion", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string UUIDCancelacion { get { return this._UUIDCancelacion; } set { this._UUIDCancelacion = value; } }
		[Column(Storage="_Notificada", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Notificada { get { return this._Notificada; } set { this._Notificada = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}
}

#pragma warning restore 1591
