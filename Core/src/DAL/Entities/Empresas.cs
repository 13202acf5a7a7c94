/*
 * Maps the company table, the tables keyed by a company's RFC, and the purchase, payment,
 * registration and distributor tables to LINQ to SQL entity classes. Empresa is the hub: it holds
 * EntitySets of its EmpresaAddenda, EmpresaPaquete, EmpresaSery and EmpresaTimbre rows. For the
 * last three, the set's attach and detach callbacks call the child's Empresa setter, which adds
 * the child to or removes it from the parent's set and copies the parent's RFC into the child's
 * key. The previousValue test in those setters ends that round trip after one pass, so a change
 * made on either side leaves both sides consistent. History and payment tables use
 * database-generated identity keys, while the others use RFC-based keys.
 */
#pragma warning disable 1591

// Entity classes of FenixDataClassesDataContext (LINQ to SQL attribute mapping): company, stamp balance, pre-registration and distributor tables.
// Each class carries the columns and associations the code reads or writes; key columns come
// from the lookups the inserts, updates and deletes use. Non-key columns use UpdateCheck.Never,
// so updates and deletes are matched on the key alone.
namespace Core.DAL
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Xml.Linq;

	[Table(Name="dbo.Empresas")]
	public partial class Empresa
	{
		/// <summary>
		/// Key of the company, at most 13 characters. The child classes copy it into their own RFC
		/// key column when their Empresa reference is set.
		/// </summary>
		private string _RFC;
		private string _RazonSocial;
		private bool _EsUsuario;
		private string _PAC;
		private XElement _Contacto;
		/// <summary>
		/// Nullable, so a company row may exist without an address link. The Direccione setter
		/// writes null here when the reference is cleared.
		/// </summary>
		private int? _IDDireccion;
		private DateTime _FechaModificacion;
		/// <summary>
		/// The setter of Direccione below updates only this reference and IDDireccion; it touches
		/// nothing on the address object.
		/// </summary>
		private EntityRef<Direccione> _Direccione;
		/// <summary>
		/// Child rows that share this company's RFC. For a company read through a DataContext, the
		/// sets are filled on first enumeration.
		/// </summary>
		private EntitySet<EmpresaAddenda> _EmpresaAddendas;
		private EntitySet<EmpresaPaquete> _EmpresaPaquetes;
		private EntitySet<EmpresaSery> _EmpresaSeries;
		private EntitySet<EmpresaTimbre> _EmpresaTimbres;

		/// <summary>
		/// Creates the four sets; EntitySet is a class, so without this the properties would return
		/// null. Three of the sets receive callbacks that keep each child's Empresa reference in
		/// step with set membership. EmpresaAddendas receives none, and EmpresaAddenda has no
		/// reference back to Empresa.
		/// </summary>
		public Empresa()
		{
			this._EmpresaAddendas = new EntitySet<EmpresaAddenda>();
			this._EmpresaPaquetes = new EntitySet<EmpresaPaquete>(attach_EmpresaPaquetes, detach_EmpresaPaquetes);
			this._EmpresaSeries = new EntitySet<EmpresaSery>(attach_EmpresaSeries, detach_EmpresaSeries);
			this._EmpresaTimbres = new EntitySet<EmpresaTimbre>(attach_EmpresaTimbres, detach_EmpresaTimbres);
		}

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_RazonSocial", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string RazonSocial { get { return this._RazonSocial; } set { this._RazonSocial = value; } }
		[Column(Storage="_EsUsuario", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool EsUsuario { get { return this._EsUsuario; } set { this._EsUsuario = value; } }
		[Column(Storage="_PAC", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string PAC { get { return this._PAC; } set { this._PAC = value; } }
		[Column(Storage="_Contacto", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public XElement Contacto { get { return this._Contacto; } set { this._Contacto = value; } }
		[Column(Storage="_IDDireccion", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public int? IDDireccion { get { return this._IDDireccion; } set { this._IDDireccion = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		[Association(Name="Direccione_Empresa", Storage="_Direccione", ThisKey="IDDireccion", OtherKey="IDDireccion", IsForeignKey=true)]
		public Direccione Direccione
		{
			get { return this._Direccione.Entity; }
			set
			{
				Direccione previousValue = this._Direccione.Entity;
				// The first assignment runs even if it equals the current value, because
				// HasLoadedOrAssignedValue is still false at that point.
				if (previousValue != value || !this._Direccione.HasLoadedOrAssignedValue)
				{
					this._Direccione.Entity = value;
					if (value != null)
					{
						this._IDDireccion = value.IDDireccion;
					}
					else
					{
						// default(int?) is null. Unlike the short foreign keys of the catalogue
						// classes, clearing the address therefore leaves IDDireccion empty rather
						// than 0.
						this._IDDireccion = default(int?);
					}
				}
			}
		}
		[Association(Name="Empresa_EmpresaAddenda", Storage="_EmpresaAddendas", ThisKey="RFC", OtherKey="RFC")]
		public EntitySet<EmpresaAddenda> EmpresaAddendas { get { return this._EmpresaAddendas; } set { this._EmpresaAddendas.Assign(value); } }
		[Association(Name="Empresa_EmpresaPaquete", Storage="_EmpresaPaquetes", ThisKey="RFC", OtherKey="RFC")]
		public EntitySet<EmpresaPaquete> EmpresaPaquetes { get { return this._EmpresaPaquetes; } set { this._EmpresaPaquetes.Assign(value); } }
		[Association(Name="Empresa_EmpresaSery", Storage="_EmpresaSeries", ThisKey="RFC", OtherKey="RFC")]
		public EntitySet<EmpresaSery> EmpresaSeries { get { return this._EmpresaSeries; } set { this._EmpresaSeries.Assign(value); } }
		[Association(Name="Empresa_EmpresaTimbre", Storage="_EmpresaTimbres", ThisKey="RFC", OtherKey="RFC")]
		public EntitySet<EmpresaTimbre> EmpresaTimbres { get { return this._EmpresaTimbres; } set { this._EmpresaTimbres.Assign(value); } }

		/// <summary>
		/// Called by the set when an item is added to EmpresaPaquetes. Assigning the child's
		/// Empresa runs EmpresaPaquete's setter, which copies this company's RFC into the child's
		/// key.
		/// </summary>
		private void attach_EmpresaPaquetes(EmpresaPaquete entity) { entity.Empresa = this; }
		/// <summary>
		/// Called when an item leaves the set. Clearing the child's reference also sets its RFC to
		/// null.
		/// </summary>
		private void detach_EmpresaPaquetes(EmpresaPaquete entity) { entity.Empresa = null; }

		/// <summary>
		/// Same pair of callbacks as for packages, applied to EmpresaSeries.
		/// </summary>
		private void attach_EmpresaSeries(EmpresaSery entity) { entity.Empresa = this; }
		private void detach_EmpresaSeries(EmpresaSery entity) { entity.Empresa = null; }

		/// <summary>
		/// Same pair of callbacks, applied to EmpresaTimbres.
		/// </summary>
		private void attach_EmpresaTimbres(EmpresaTimbre entity) { entity.Empresa = this; }
		private void detach_EmpresaTimbres(EmpresaTimbre entity) { entity.Empresa = null; }
	}

	[Table(Name="dbo.EmpresaAddendas")]
	public partial class EmpresaAddenda
	{
		private string _RFC;
		private short _IDAddenda;

		/// <summary>
		/// Together with IDAddenda, this forms a composite key, so each addenda can be linked to a
		/// company only once.
		/// </summary>
		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDAddenda", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDAddenda { get { return this._IDAddenda; } set { this._IDAddenda = value; } }
	}

	[Table(Name="dbo.EmpresaPaquetes")]
	public partial class EmpresaPaquete
	{
		private string _RFC;
		private string _IDPaquete;
		private DateTime _FechaModificacion;
		private EntityRef<Empresa> _Empresa;

		/// <summary>
		/// First half of a composite key with IDPaquete. A company can hold a given package once,
		/// and can hold several different packages.
		/// </summary>
		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDPaquete", DbType="NVarChar(20) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IDPaquete { get { return this._IDPaquete; } set { this._IDPaquete = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		/// <summary>
		/// IsForeignKey marks this side: RFC, which is part of this row's key, is the foreign key
		/// to Empresa.
		/// </summary>
		[Association(Name="Empresa_EmpresaPaquete", Storage="_Empresa", ThisKey="RFC", OtherKey="RFC", IsForeignKey=true)]
		public Empresa Empresa
		{
			get { return this._Empresa.Entity; }
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// If p.Empresa = e is set directly, the setter calls e.EmpresaPaquetes.Add(p). The
				// set's attach callback then sets p.Empresa = e again, and this test finds
				// previousValue equal to value with a value already assigned, so the second pass
				// does nothing.
				if (previousValue != value || !this._Empresa.HasLoadedOrAssignedValue)
				{
					if (previousValue != null)
					{
						// The reference is cleared before the row is removed from the old
						// company's set. Remove runs detach_EmpresaPaquetes, which sets Empresa to
						// null; with Entity already null and assigned, the test above skips that
						// nested call instead of running this branch again.
						this._Empresa.Entity = null;
						previousValue.EmpresaPaquetes.Remove(this);
					}
					this._Empresa.Entity = value;
					if (value != null)
					{
						// Adding to the new company's set makes the relationship visible from both
						// sides, so that Empresa.EmpresaPaquetes lists this row.
						value.EmpresaPaquetes.Add(this);
						// RFC is part of this table's key. Moving a row that a DataContext already
						// tracks to another company therefore changes its identity, which LINQ to
						// SQL rejects on submit.
						this._RFC = value.RFC;
					}
					else
					{
						// default(string) is null, and RFC is a NOT NULL key, so a row left
						// without a company cannot be inserted.
						this._RFC = default(string);
					}
				}
			}
		}
	}

	[Table(Name="dbo.EmpresaRegimens")]
	public partial class EmpresaRegimen
	{
		private string _RFC;
		private short _IDRegimen;
		private EntityRef<CatRegimene> _CatRegimene;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDRegimen", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDRegimen { get { return this._IDRegimen; } set { this._IDRegimen = value; } }
		/// <summary>
		/// One-way link to the regime catalogue: CatRegimene has no set of these rows, so the
		/// setter keeps only IDRegimen in step.
		/// </summary>
		[Association(Name="CatRegimene_EmpresaRegimen", Storage="_CatRegimene", ThisKey="IDRegimen", OtherKey="IDRegimen", IsForeignKey=true)]
		public CatRegimene CatRegimene
		{
			get { return this._CatRegimene.Entity; }
			set
			{
				CatRegimene previousValue = this._CatRegimene.Entity;
				// Same first-assignment rule as the other setters: the branch runs at least once,
				// even for a repeated null.
				if (previousValue != value || !this._CatRegimene.HasLoadedOrAssignedValue)
				{
					this._CatRegimene.Entity = value;
					if (value != null)
					{
						this._IDRegimen = value.IDRegimen;
					}
					else
					{
						// Clearing the regime stores 0 in IDRegimen, which is part of the key, so
						// the row's identity changes as well.
						this._IDRegimen = default(short);
					}
				}
			}
		}
	}

	[Table(Name="dbo.EmpresaSeries")]
	public partial class EmpresaSery
	{
		private string _RFC;
		private string _Serie;
		private long _Folio;
		private bool _Activo;
		private DateTime _FechaModificacion;
		private EntityRef<Empresa> _Empresa;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		/// <summary>
		/// The composite key of RFC and Serie makes each series name unique within a company, while
		/// the same name may exist under different companies.
		/// </summary>
		[Column(Storage="_Serie", DbType="NVarChar(25) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Serie { get { return this._Serie; } set { this._Serie = value; } }
		/// <summary>
		/// Non-nullable BigInt, so Folio always holds a 64-bit value, starting at 0 on a new
		/// object.
		/// </summary>
		[Column(Storage="_Folio", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long Folio { get { return this._Folio; } set { this._Folio = value; } }
		[Column(Storage="_Activo", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Activo { get { return this._Activo; } set { this._Activo = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		[Association(Name="Empresa_EmpresaSery", Storage="_Empresa", ThisKey="RFC", OtherKey="RFC", IsForeignKey=true)]
		public Empresa Empresa
		{
			get { return this._Empresa.Entity; }
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// Same two-way pattern as EmpresaPaquete.Empresa: the nested call made by the
				// attach callback finds the same value and stops here.
				if (previousValue != value || !this._Empresa.HasLoadedOrAssignedValue)
				{
					if (previousValue != null)
					{
						// Cleared first so that detach_EmpresaSeries, run by Remove, finds nothing
						// left to change.
						this._Empresa.Entity = null;
						previousValue.EmpresaSeries.Remove(this);
					}
					this._Empresa.Entity = value;
					if (value != null)
					{
						value.EmpresaSeries.Add(this);
						// Copies the company key into the first half of this row's composite key.
						this._RFC = value.RFC;
					}
					else
					{
						this._RFC = default(string);
					}
				}
			}
		}
	}

	[Table(Name="dbo.EmpresaTimbres")]
	public partial class EmpresaTimbre
	{
		private string _RFC;
		private int _TimbresDisponibles;
		private DateTime _FechaExpiracion;
		private DateTime _FechaModificacion;
		private EntityRef<Empresa> _Empresa;

		/// <summary>
		/// RFC alone is the key, so the table holds at most one row per company, even though
		/// Empresa exposes these rows as a set.
		/// </summary>
		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_TimbresDisponibles", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int TimbresDisponibles { get { return this._TimbresDisponibles; } set { this._TimbresDisponibles = value; } }
		/// <summary>
		/// Both dates are NOT NULL, so each must be set to a value that SQL Server's DateTime
		/// accepts before an insert.
		/// </summary>
		[Column(Storage="_FechaExpiracion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaExpiracion { get { return this._FechaExpiracion; } set { this._FechaExpiracion = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		[Association(Name="Empresa_EmpresaTimbre", Storage="_Empresa", ThisKey="RFC", OtherKey="RFC", IsForeignKey=true)]
		public Empresa Empresa
		{
			get { return this._Empresa.Entity; }
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// Same round-trip guard as in the other child setters.
				if (previousValue != value || !this._Empresa.HasLoadedOrAssignedValue)
				{
					if (previousValue != null)
					{
						// Cleared before Remove so that detach_EmpresaTimbres does not rerun this
						// branch.
						this._Empresa.Entity = null;
						previousValue.EmpresaTimbres.Remove(this);
					}
					this._Empresa.Entity = value;
					if (value != null)
					{
						value.EmpresaTimbres.Add(this);
						// Because RFC is this row's whole key, reassigning the company changes the
						// row's identity outright.
						this._RFC = value.RFC;
					}
					else
					{
						this._RFC = default(string);
					}
				}
			}
		}
	}

	[Table(Name="dbo.HistoricoCompraTimbres")]
	public partial class HistoricoCompraTimbre
	{
		private int _ID;
		private string _RFC;
		private int _Timbre;
		private DateTime _FechaExpiracion;
		private DateTime _FechaModificacion;

		/// <summary>
		/// Identity key: SQL Server numbers the rows, and the value is read back into _ID after
		/// insert, so several entries may share an RFC.
		/// </summary>
		[Column(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get { return this._ID; } set { this._ID = value; } }
		/// <summary>
		/// Plain nullable RFC with no association, so these rows are not linked to Empresa in the
		/// object model.
		/// </summary>
		[Column(Storage="_RFC", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_Timbre", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Timbre { get { return this._Timbre; } set { this._Timbre = value; } }
		[Column(Storage="_FechaExpiracion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaExpiracion { get { return this._FechaExpiracion; } set { this._FechaExpiracion = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.HistoricoEcodexes")]
	public partial class HistoricoEcodex
	{
		private int _ID;
		private string _RFC;
		private string _RazonSocial;
		private string _Correo;
		private int _NumTimbres;
		private bool _Movimiento;
		private bool _Estatus;
		private DateTime _FechaModificacion;

		[Column(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get { return this._ID; } set { this._ID = value; } }
		[Column(Storage="_RFC", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_RazonSocial", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string RazonSocial { get { return this._RazonSocial; } set { this._RazonSocial = value; } }
		[Column(Storage="_Correo", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Correo { get { return this._Correo; } set { this._Correo = value; } }
		/// <summary>
		/// Non-nullable int, so every history row records a count, even if that count is 0.
		/// </summary>
		[Column(Storage="_NumTimbres", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int NumTimbres { get { return this._NumTimbres; } set { this._NumTimbres = value; } }
		[Column(Storage="_Movimiento", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Movimiento { get { return this._Movimiento; } set { this._Movimiento = value; } }
		[Column(Storage="_Estatus", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Estatus { get { return this._Estatus; } set { this._Estatus = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.HistoricoPagos")]
	public partial class HistoricoPago
	{
		private int _ID;
		private string _RFC;
		private string _Concepto;
		private decimal _Monto;
		private DateTime _FechaModificacion;

		/// <summary>
		/// Identity key, read back after insert like the other history tables.
		/// </summary>
		[Column(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get { return this._ID; } set { this._ID = value; } }
		[Column(Storage="_RFC", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_Concepto", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Concepto { get { return this._Concepto; } set { this._Concepto = value; } }
		/// <summary>
		/// Amount with six fractional digits and at most twelve integer digits.
		/// </summary>
		[Column(Storage="_Monto", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Monto { get { return this._Monto; } set { this._Monto = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.Registros")]
	public partial class Registro
	{
		private string _RFC;
		private string _RazonSocial;
		private string _Usuario;
		private string _IdPaquete;
		private string _Email;
		private string _Password;
		private string _PAC;
		private DateTime _FechaModificacion;

		/// <summary>
		/// RFC is the key, so there is at most one registration row per RFC; inserting a second one
		/// with the same RFC conflicts with the key.
		/// </summary>
		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_RazonSocial", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string RazonSocial { get { return this._RazonSocial; } set { this._RazonSocial = value; } }
		[Column(Storage="_Usuario", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string Usuario { get { return this._Usuario; } set { this._Usuario = value; } }
		/// <summary>
		/// Nullable string of up to 20 characters, the same width as CatPaquete.IDPaquete. No
		/// association is declared between the two.
		/// </summary>
		[Column(Storage="_IdPaquete", DbType="NVarChar(20)", UpdateCheck=UpdateCheck.Never)]
		public string IdPaquete { get { return this._IdPaquete; } set { this._IdPaquete = value; } }
		[Column(Storage="_Email", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Email { get { return this._Email; } set { this._Email = value; } }
		[Column(Storage="_Password", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Password { get { return this._Password; } set { this._Password = value; } }
		[Column(Storage="_PAC", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string PAC { get { return this._PAC; } set { this._PAC = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.vwRegistros")]
	public partial class vwRegistro
	{
	}

	[Table(Name="dbo.Distribuidores")]
	public partial class Distribuidores
	{
		private string _RFC;
		private string _Usuario;
		private string _Password;
		private int _Comision;
		private DateTime _FechaCorte;
		private DateTime? _Vigencia;
		private int? _IdMembresia;
		private DateTime _FechaModificacion;

		/// <summary>
		/// Key of the distributor; the distributor tables below refer to RFCs through plain columns
		/// rather than associations.
		/// </summary>
		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_Usuario", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string Usuario { get { return this._Usuario; } set { this._Usuario = value; } }
		[Column(Storage="_Password", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Password { get { return this._Password; } set { this._Password = value; } }
		[Column(Storage="_Comision", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Comision { get { return this._Comision; } set { this._Comision = value; } }
		[Column(Storage="_FechaCorte", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaCorte { get { return this._FechaCorte; } set { this._FechaCorte = value; } }
		/// <summary>
		/// DateTime? because the column allows NULL. Unlike FechaCorte, this value can be left
		/// unset on insert.
		/// </summary>
		[Column(Storage="_Vigencia", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? Vigencia { get { return this._Vigencia; } set { this._Vigencia = value; } }
		/// <summary>
		/// Nullable int with no association declared, so only the value is stored.
		/// </summary>
		[Column(Storage="_IdMembresia", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public int? IdMembresia { get { return this._IdMembresia; } set { this._IdMembresia = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.DistribuidorEmpresas")]
	public partial class DistribuidorEmpresa
	{
		private string _RFCD;
		private string _RFCE;
		private bool? _Estatus;

		/// <summary>
		/// Together with RFCE, this forms the key, so a given pair is stored once. The reverse pair
		/// would be a different row.
		/// </summary>
		[Column(Storage="_RFCD", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFCD { get { return this._RFCD; } set { this._RFCD = value; } }
		[Column(Storage="_RFCE", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFCE { get { return this._RFCE; } set { this._RFCE = value; } }
		/// <summary>
		/// The Bit column allows NULL, so Estatus has three states: true, false and no value.
		/// </summary>
		[Column(Storage="_Estatus", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public bool? Estatus { get { return this._Estatus; } set { this._Estatus = value; } }
	}

	[Table(Name="dbo.DistribuidorPagos")]
	public partial class DistribuidorPago
	{
		private int _ID;
		private string _RFC;
		private bool _Abono;
		private decimal _Monto;
		private string _Concepto;
		private DateTime _FechaModificacion;

		/// <summary>
		/// Identity key, so every insert creates a new payment row whatever RFC or Monto it
		/// carries.
		/// </summary>
		[Column(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get { return this._ID; } set { this._ID = value; } }
		[Column(Storage="_RFC", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_Abono", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Abono { get { return this._Abono; } set { this._Abono = value; } }
		[Column(Storage="_Monto", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Monto { get { return this._Monto; } set { this._Monto = value; } }
		[Column(Storage="_Concepto", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Concepto { get { return this._Concepto; } set { this._Concepto = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.DistribuidorRenovaciones")]
	public partial class DistribuidorRenovacione
	{
		private int _IdRenovacion;
		private string _RFCD;
		private string _RFCE;
		private int _NoTimbres;
		private bool? _Estatus;
		private DateTime _FechaModificacion;

		/// <summary>
		/// Identity key, read back into _IdRenovacion after insert.
		/// </summary>
		[Column(Storage="_IdRenovacion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdRenovacion { get { return this._IdRenovacion; } set { this._IdRenovacion = value; } }
		/// <summary>
		/// RFCD and RFCE here are nullable and are not part of the key, unlike in
		/// DistribuidorEmpresa, so the same pair may appear in many renewal rows.
		/// </summary>
		[Column(Storage="_RFCD", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFCD { get { return this._RFCD; } set { this._RFCD = value; } }
		[Column(Storage="_RFCE", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFCE { get { return this._RFCE; } set { this._RFCE = value; } }
		[Column(Storage="_NoTimbres", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int NoTimbres { get { return this._NoTimbres; } set { this._NoTimbres = value; } }
		/// <summary>
		/// Nullable Bit, so Estatus here also has three states: true, false and no value.
		/// </summary>
		[Column(Storage="_Estatus", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public bool? Estatus { get { return this._Estatus; } set { this._Estatus = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}
}
