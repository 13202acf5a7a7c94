/*
 * Describes invoice, invoice-issuance, name, optional-value, received-document and withholding
 * rows as plain property classes that LINQ to SQL reads and writes. Comprobante and
 * ComprobanteEmision are the one pair linked on both sides. The invoice owns a set of issuance
 * rows whose attach and detach callbacks keep each row's back reference in step. The issuance
 * row's reference setter copies the invoice key into its own key fields. That row also refers to a
 * SucursalUsuario that shares the RFC column with the invoice link, so the order in which the two
 * references are set decides RFC.
 */
#pragma warning disable 1591

// Entity classes of FenixDataClassesDataContext (LINQ to SQL attribute mapping): invoice, reception and withholding tables.
// Each class carries the columns and associations the code reads or writes; key columns come
// from the lookups the inserts, updates and deletes use. Non-key columns use UpdateCheck.Never,
// so updates and deletes are matched on the key alone.
namespace Core.DAL
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Xml.Linq;

	[Table(Name="dbo.Comprobantes")]
	public partial class Comprobante
	{
		/// <summary>
		/// RFC, Serie and Folio form the primary key and are also the ThisKey of the
		/// ComprobanteEmisions association, so child rows match on all three.
		/// </summary>
		private string _RFC;
		private string _Serie;
		private long _Folio;
		private string _FolioGUID;
		private string _RFCCP;
		private string _RazonSocial;
		/// <summary>
		/// TipoDoc and Status are TinyInt columns, so only 0 to 255 fit.
		/// </summary>
		private byte _TipoDoc;
		/// <summary>
		/// The Xml columns allow NULL, so a null XElement stores no document.
		/// </summary>
		private XElement _XMLV3;
		private XElement _XMLDGMC;
		private XElement _Addenda;
		/// <summary>
		/// Decimal(18,6) leaves at most twelve digits before the point and six after, e.g.
		/// 123456789012.123456 is the widest value.
		/// </summary>
		private decimal _Total;
		private decimal _Subtotal;
		private DateTime _FechaEmision;
		private byte _Status;
		private string _PAC;
		private DateTime _FechaModificacion;
		/// <summary>
		/// Child issuance rows of this invoice, matched on RFC, Serie and Folio.
		/// </summary>
		private EntitySet<ComprobanteEmision> _ComprobanteEmisions;

		public Comprobante()
		{
			// The delegates run whenever the set gains or loses a row, so adding or removing
			// through the collection also sets or clears that row's Comprobante.
			this._ComprobanteEmisions = new EntitySet<ComprobanteEmision>(attach_ComprobanteEmisions, detach_ComprobanteEmisions);
		}

		/// <summary>
		/// Key members identify the tracked object; LINQ to SQL rejects changing them on an
		/// attached entity, so a different RFC, Serie or Folio means a different row.
		/// </summary>
		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_Serie", DbType="NVarChar(25) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Serie { get { return this._Serie; } set { this._Serie = value; } }
		[Column(Storage="_Folio", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long Folio { get { return this._Folio; } set { this._Folio = value; } }
		/// <summary>
		/// FolioGUID is an ordinary nullable column here, while ComprobanteNombre,
		/// ComprobanteOpcionale and Retencione use a column of the same name as their key.
		/// </summary>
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
		[Column(Storage="_Total", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Total { get { return this._Total; } set { this._Total = value; } }
		[Column(Storage="_Subtotal", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Subtotal { get { return this._Subtotal; } set { this._Subtotal = value; } }
		[Column(Storage="_FechaEmision", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaEmision { get { return this._FechaEmision; } set { this._FechaEmision = value; } }
		[Column(Storage="_Status", DbType="TinyInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public byte Status { get { return this._Status; } set { this._Status = value; } }
		[Column(Storage="_PAC", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string PAC { get { return this._PAC; } set { this._PAC = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		/// <summary>
		/// Parent side of the link (no IsForeignKey); the setter uses Assign, which replaces the
		/// set's contents rather than the set, so the callbacks stay wired.
		/// </summary>
		[Association(Name="Comprobante_ComprobanteEmision", Storage="_ComprobanteEmisions", ThisKey="RFC,Serie,Folio", OtherKey="RFC,Serie,Folio")]
		public EntitySet<ComprobanteEmision> ComprobanteEmisions { get { return this._ComprobanteEmisions; } set { this._ComprobanteEmisions.Assign(value); } }

		/// <summary>
		/// When the child setter adds the row, the child already points here, so this call finds
		/// the same value and returns without recursing; a direct Add instead runs the child setter
		/// fully and copies this invoice's key into the row.
		/// </summary>
		private void attach_ComprobanteEmisions(ComprobanteEmision entity) { entity.Comprobante = this; }
		/// <summary>
		/// After the child setter has cleared its reference and removed itself, this null
		/// assignment matches the null already held and does nothing; a direct Remove clears the
		/// row's reference and key.
		/// </summary>
		private void detach_ComprobanteEmisions(ComprobanteEmision entity) { entity.Comprobante = null; }
	}

	[Table(Name="dbo.ComprobanteEmisions")]
	public partial class ComprobanteEmision
	{
		/// <summary>
		/// The primary key equals the parent's three key columns, so the table holds at most one
		/// issuance row per invoice even though the parent exposes a set.
		/// </summary>
		private string _RFC;
		private string _Serie;
		private long _Folio;
		private string _FolioGUID;
		/// <summary>
		/// SmallInt, so branch ids range from -32768 to 32767.
		/// </summary>
		private short _IDSucursal;
		private string _Username;
		private DateTime _FechaModificacion;
		/// <summary>
		/// EntityRef keeps the related entity and whether it was ever loaded or assigned; the
		/// setters rely on that flag.
		/// </summary>
		private EntityRef<Comprobante> _Comprobante;
		private EntityRef<SucursalUsuario> _SucursalUsuario;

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
		/// Child side of the invoice link; its key fields are written by the setter below.
		/// </summary>
		[Association(Name="Comprobante_ComprobanteEmision", Storage="_Comprobante", ThisKey="RFC,Serie,Folio", OtherKey="RFC,Serie,Folio", IsForeignKey=true)]
		public Comprobante Comprobante
		{
			get { return this._Comprobante.Entity; }
			set
			{
				Comprobante previousValue = this._Comprobante.Entity;
				// The flag lets a first assignment of null still run, e.g. a fresh row set to null
				// gets its key fields reset although previous and new value are both null.
				if (previousValue != value || !this._Comprobante.HasLoadedOrAssignedValue)
				{
					if (previousValue != null)
					{
						// Cleared before Remove so the detach callback sees null on both sides and
						// stops.
						this._Comprobante.Entity = null;
						previousValue.ComprobanteEmisions.Remove(this);
					}
					// Set before Add so the attach callback finds this parent already in place.
					this._Comprobante.Entity = value;
					if (value != null)
					{
						value.ComprobanteEmisions.Add(this);
						// The row takes over the parent key, e.g. an invoice with Serie A and
						// Folio 15 gives this row Serie A and Folio 15.
						this._RFC = value.RFC;
						this._Serie = value.Serie;
						this._Folio = value.Folio;
					}
					else
					{
						// Detaching leaves RFC and Serie null and Folio 0, none of which the NOT
						// NULL key columns accept until a parent is set again.
						this._RFC = default(string);
						this._Serie = default(string);
						this._Folio = default(long);
					}
				}
			}
		}
		/// <summary>
		/// Shares RFC with the invoice link, so whichever reference is set last decides this row's
		/// RFC.
		/// </summary>
		[Association(Name="SucursalUsuario_ComprobanteEmision", Storage="_SucursalUsuario", ThisKey="RFC,IDSucursal,Username", OtherKey="RFC,IDSucursal,Username", IsForeignKey=true)]
		public SucursalUsuario SucursalUsuario
		{
			get { return this._SucursalUsuario.Entity; }
			set
			{
				SucursalUsuario previousValue = this._SucursalUsuario.Entity;
				if (previousValue != value || !this._SucursalUsuario.HasLoadedOrAssignedValue)
				{
					// Only this side changes; no collection on the SucursalUsuario is touched.
					this._SucursalUsuario.Entity = value;
					if (value != null)
					{
						this._RFC = value.RFC;
						this._IDSucursal = value.IDSucursal;
						this._Username = value.Username;
					}
					else
					{
						// Clearing the branch user also nulls RFC, which then no longer matches
						// the invoice key.
						this._RFC = default(string);
						this._IDSucursal = default(short);
						this._Username = default(string);
					}
				}
			}
		}
	}

	[Table(Name="dbo.ComprobanteNombres")]
	public partial class ComprobanteNombre
	{
		/// <summary>
		/// Composite key: a FolioGUID may carry several names, but each name only once.
		/// </summary>
		private string _FolioGUID;
		private string _NombreComprobante;
		private string _RFC;

		[Column(Storage="_FolioGUID", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string FolioGUID { get { return this._FolioGUID; } set { this._FolioGUID = value; } }
		[Column(Storage="_NombreComprobante", DbType="NVarChar(250) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string NombreComprobante { get { return this._NombreComprobante; } set { this._NombreComprobante = value; } }
		/// <summary>
		/// Plain nullable column, not part of the key.
		/// </summary>
		[Column(Storage="_RFC", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
	}

	[Table(Name="dbo.ComprobanteOpcionales")]
	public partial class ComprobanteOpcionale
	{
		/// <summary>
		/// Name and value pairs per FolioGUID; each Nombre occurs at most once per FolioGUID, and
		/// Valor may be null or up to 250 characters.
		/// </summary>
		private string _FolioGUID;
		private string _Nombre;
		private string _Valor;

		[Column(Storage="_FolioGUID", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string FolioGUID { get { return this._FolioGUID; } set { this._FolioGUID = value; } }
		[Column(Storage="_Nombre", DbType="NVarChar(100) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Nombre { get { return this._Nombre; } set { this._Nombre = value; } }
		[Column(Storage="_Valor", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Valor { get { return this._Valor; } set { this._Valor = value; } }
	}

	[Table(Name="dbo.ComprobanteRecepcions")]
	public partial class ComprobanteRecepcion
	{
	}

	[Table(Name="dbo.Recepcions")]
	public partial class Recepcion
	{
		/// <summary>
		/// No key besides this identity, so two receptions with the same message id are still
		/// separate rows.
		/// </summary>
		private long _IdRecepcion;
		private string _RFC;
		private short _IDSucursal;
		private string _IdMensaje;
		private string _Asunto;
		private string _Mensaje;
		private string _Version;
		private DateTime _Fecha;
		private string _Emisor;
		private string _Receptor;
		private decimal _Total;
		private XElement _Xml;
		/// <summary>
		/// Binary converts implicitly from a byte array, so file and PDF bytes can be assigned
		/// directly.
		/// </summary>
		private Binary _Archivo;
		private Binary _Pdf;
		private bool _Pagado;
		private bool _Status;
		private XElement _Validacion;
		private DateTime _FechaModificacion;

		/// <summary>
		/// Database-generated identity with AutoSync.OnInsert: the value set before insert is
		/// ignored, and after SubmitChanges the generated number is read back into this property,
		/// e.g. a new row reads 0 before and its new identity after.
		/// </summary>
		[Column(Storage="_IdRecepcion", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long IdRecepcion { get { return this._IdRecepcion; } set { this._IdRecepcion = value; } }
		[Column(Storage="_RFC", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_IdMensaje", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string IdMensaje { get { return this._IdMensaje; } set { this._IdMensaje = value; } }
		[Column(Storage="_Asunto", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string Asunto { get { return this._Asunto; } set { this._Asunto = value; } }
		/// <summary>
		/// NVarChar(MAX), unlike Asunto, which stops at 500 characters.
		/// </summary>
		[Column(Storage="_Mensaje", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string Mensaje { get { return this._Mensaje; } set { this._Mensaje = value; } }
		[Column(Storage="_Version", DbType="NVarChar(10)", UpdateCheck=UpdateCheck.Never)]
		public string Version { get { return this._Version; } set { this._Version = value; } }
		[Column(Storage="_Fecha", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime Fecha { get { return this._Fecha; } set { this._Fecha = value; } }
		[Column(Storage="_Emisor", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Emisor { get { return this._Emisor; } set { this._Emisor = value; } }
		[Column(Storage="_Receptor", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Receptor { get { return this._Receptor; } set { this._Receptor = value; } }
		[Column(Storage="_Total", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Total { get { return this._Total; } set { this._Total = value; } }
		[Column(Storage="_Xml", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public XElement Xml { get { return this._Xml; } set { this._Xml = value; } }
		[Column(Storage="_Archivo", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public Binary Archivo { get { return this._Archivo; } set { this._Archivo = value; } }
		[Column(Storage="_Pdf", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public Binary Pdf { get { return this._Pdf; } set { this._Pdf = value; } }
		/// <summary>
		/// Bit NOT NULL maps to bool; there is no null state for Pagado or Status.
		/// </summary>
		[Column(Storage="_Pagado", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Pagado { get { return this._Pagado; } set { this._Pagado = value; } }
		[Column(Storage="_Status", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Status { get { return this._Status; } set { this._Status = value; } }
		[Column(Storage="_Validacion", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public XElement Validacion { get { return this._Validacion; } set { this._Validacion = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.Retenciones")]
	public partial class Retencione
	{
		/// <summary>
		/// Keyed on FolioGUID alone, so each withholding document has one row.
		/// </summary>
		private string _FolioGUID;
		private string _RFC;
		private byte _Status;
		private XElement _XML;
		private XElement _XMLDGMC;

		[Column(Storage="_FolioGUID", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string FolioGUID { get { return this._FolioGUID; } set { this._FolioGUID = value; } }
		[Column(Storage="_RFC", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_Status", DbType="TinyInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public byte Status { get { return this._Status; } set { this._Status = value; } }
		[Column(Storage="_XML", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public XElement XML { get { return this._XML; } set { this._XML = value; } }
		[Column(Storage="_XMLDGMC", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public XElement XMLDGMC { get { return this._XMLDGMC; } set { this._XMLDGMC = value; } }
	}

	[Table(Name="dbo.RetencionEmisions")]
	public partial class RetencionEmision
	{
		/// <summary>
		/// Keyed on FolioGUID alone, so each withholding document records a single branch.
		/// </summary>
		private string _FolioGUID;
		private short _IDSucursal;

		[Column(Storage="_FolioGUID", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string FolioGUID { get { return this._FolioGUID; } set { this._FolioGUID = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
	}
}
