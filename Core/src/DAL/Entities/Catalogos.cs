#pragma warning disable 1591

// Entity classes of FenixDataClassesDataContext (LINQ to SQL attribute mapping): catalogue and log tables.
// Each class carries the columns and associations the code reads or writes; key columns come
// from the lookups the inserts, updates and deletes use. Non-key columns use UpdateCheck.Never,
// so updates and deletes are matched on the key alone.
namespace Core.DAL
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Xml.Linq;

	[Table(Name="dbo.CatAddendas")]
	public partial class CatAddenda
	{
	}

	[Table(Name="dbo.CatColonias")]
	public partial class CatColonia
	{
		/// <summary>
		/// Only IsPrimaryKey member of CatColonia, so this value alone identifies a colony row in
		/// the DataContext's identity cache.
		/// </summary>
		private int _IDColonia;
		/// <summary>
		/// Foreign key to CatMunicipio.IDMunicipio. The CatMunicipio setter below overwrites this
		/// field, so a value set here directly is lost if a reference is assigned later.
		/// </summary>
		private short _IDMunicipio;
		private string _Descripcion;
		private string _CodigoPostal;
		/// <summary>
		/// EntityRef is a struct, so this field needs no initialisation. Until the DataContext
		/// supplies a deferred source or the setter assigns a value, Entity returns null and
		/// HasLoadedOrAssignedValue is false.
		/// </summary>
		private EntityRef<CatMunicipio> _CatMunicipio;

		/// <summary>
		/// Because Storage names the field, LINQ to SQL writes a loaded value straight into
		/// _IDColonia without running this property's setter.
		/// </summary>
		[Column(Storage="_IDColonia", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDColonia { get { return this._IDColonia; } set { this._IDColonia = value; } }
		[Column(Storage="_IDMunicipio", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short IDMunicipio { get { return this._IDMunicipio; } set { this._IDMunicipio = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		/// <summary>
		/// NVarChar(5) limits the column to five characters. SQL Server rejects a longer string on
		/// insert or update under its default settings.
		/// </summary>
		[Column(Storage="_CodigoPostal", DbType="NVarChar(5)", UpdateCheck=UpdateCheck.Never)]
		public string CodigoPostal { get { return this._CodigoPostal; } set { this._CodigoPostal = value; } }
		/// <summary>
		/// ThisKey and OtherKey pair this row's IDMunicipio with the municipality's key.
		/// IsForeignKey marks this side as the one that stores the key.
		/// </summary>
		[Association(Name="CatMunicipio_CatColonia", Storage="_CatMunicipio", ThisKey="IDMunicipio", OtherKey="IDMunicipio", IsForeignKey=true)]
		public CatMunicipio CatMunicipio
		{
			// For a row read through a DataContext, reading Entity runs the deferred load of the
			// municipality if it has not been fetched yet.
			get { return this._CatMunicipio.Entity; }
			set
			{
				CatMunicipio previousValue = this._CatMunicipio.Entity;
				// The second test lets the first assignment run even when it repeats the current
				// value. On a new CatColonia, setting null finds previousValue null and equal to
				// value, but HasLoadedOrAssignedValue is false, so the setter still records the
				// assignment and sets IDMunicipio to 0.
				if (previousValue != value || !this._CatMunicipio.HasLoadedOrAssignedValue)
				{
					this._CatMunicipio.Entity = value;
					if (value != null)
					{
						// Copies the parent's key so that the foreign key column written on submit
						// matches the object reference.
						this._IDMunicipio = value.IDMunicipio;
					}
					else
					{
						// default(short) is 0, so clearing the reference stores 0 in this NOT NULL
						// column instead of keeping the old key.
						this._IDMunicipio = default(short);
					}
				}
			}
		}
	}

	[Table(Name="dbo.CatEstados")]
	public partial class CatEstado
	{
		private short _IDEstado;
		private string _Descripcion;

		/// <summary>
		/// Key that CatMunicipio.IDEstado points to through the CatEstado_CatMunicipio association.
		/// </summary>
		[Column(Storage="_IDEstado", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDEstado { get { return this._IDEstado; } set { this._IDEstado = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
	}

	[Table(Name="dbo.CatGiros")]
	public partial class CatGiro
	{
		private short _IDGiro;
		private string _Descripcion;

		[Column(Storage="_IDGiro", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDGiro { get { return this._IDGiro; } set { this._IDGiro = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
	}

	[Table(Name="dbo.CatMonedas")]
	public partial class CatMoneda
	{
		private string _IDMoneda;
		private string _Descripcion;
		private bool _MostrarEnPantalla;

		/// <summary>
		/// CanBeNull=false tells LINQ to SQL that this string key never holds null. NVarChar(3)
		/// limits the code to three characters.
		/// </summary>
		[Column(Storage="_IDMoneda", DbType="NVarChar(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IDMoneda { get { return this._IDMoneda; } set { this._IDMoneda = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		/// <summary>
		/// Bit NOT NULL maps to a non-nullable bool, so every row read has a definite true or false
		/// value.
		/// </summary>
		[Column(Storage="_MostrarEnPantalla", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool MostrarEnPantalla { get { return this._MostrarEnPantalla; } set { this._MostrarEnPantalla = value; } }
	}

	[Table(Name="dbo.CatMunicipios")]
	public partial class CatMunicipio
	{
		private short _IDMunicipio;
		private short _IDEstado;
		private string _Descripcion;
		private EntityRef<CatEstado> _CatEstado;

		[Column(Storage="_IDMunicipio", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDMunicipio { get { return this._IDMunicipio; } set { this._IDMunicipio = value; } }
		[Column(Storage="_IDEstado", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short IDEstado { get { return this._IDEstado; } set { this._IDEstado = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		/// <summary>
		/// Follows the same one-way pattern as CatColonia.CatMunicipio. CatEstado has no set of
		/// municipalities, so the setter keeps only IDEstado here in step with the reference.
		/// </summary>
		[Association(Name="CatEstado_CatMunicipio", Storage="_CatEstado", ThisKey="IDEstado", OtherKey="IDEstado", IsForeignKey=true)]
		public CatEstado CatEstado
		{
			get { return this._CatEstado.Entity; }
			set
			{
				CatEstado previousValue = this._CatEstado.Entity;
				// Same first-assignment rule as in CatColonia: a repeated null still runs once
				// while nothing is loaded or assigned.
				if (previousValue != value || !this._CatEstado.HasLoadedOrAssignedValue)
				{
					this._CatEstado.Entity = value;
					if (value != null)
					{
						this._IDEstado = value.IDEstado;
					}
					else
					{
						// As with colonies, clearing the state stores 0 in IDEstado.
						this._IDEstado = default(short);
					}
				}
			}
		}
	}

	[Table(Name="dbo.CatPaises")]
	public partial class CatPaise
	{
		private short _IDPais;
		private string _Descripcion;

		/// <summary>
		/// A smallint key, so values range from -32768 to 32767.
		/// </summary>
		[Column(Storage="_IDPais", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDPais { get { return this._IDPais; } set { this._IDPais = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
	}

	[Table(Name="dbo.CatRegimenes")]
	public partial class CatRegimene
	{
		private short _IDRegimen;
		private string _Descripcion;

		[Column(Storage="_IDRegimen", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDRegimen { get { return this._IDRegimen; } set { this._IDRegimen = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
	}

	[Table(Name="dbo.CatStatusComprobs")]
	public partial class CatStatusComprob
	{
	}

	[Table(Name="dbo.CatTemas")]
	public partial class CatTema
	{
	}

	[Table(Name="dbo.CatTipoDocumentos")]
	public partial class CatTipoDocumento
	{
		private byte _IDTipoDoc;
		private string _Descripcion;

		/// <summary>
		/// A TinyInt key maps to byte, so only values 0 through 255 can identify a document type.
		/// </summary>
		[Column(Storage="_IDTipoDoc", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
		public byte IDTipoDoc { get { return this._IDTipoDoc; } set { this._IDTipoDoc = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
	}

	[Table(Name="dbo.CatTipoDocumentosRetencions")]
	public partial class CatTipoDocumentosRetencion
	{
	}

	[Table(Name="dbo.CatPaquetes")]
	public partial class CatPaquete
	{
		private string _IDPaquete;
		private string _Descripcion;
		private string _Distribuidor;
		private bool _EsPremium;
		private int _NumTimbres;
		private decimal _PrecioPaquete;
		private decimal _PrecioTimbre;
		private DateTime _FechaModificacion;

		/// <summary>
		/// String key of up to 20 characters. Being the primary key, it is also what a delete or
		/// update of a package matches on.
		/// </summary>
		[Column(Storage="_IDPaquete", DbType="NVarChar(20) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IDPaquete { get { return this._IDPaquete; } set { this._IDPaquete = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		[Column(Storage="_Distribuidor", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string Distribuidor { get { return this._Distribuidor; } set { this._Distribuidor = value; } }
		[Column(Storage="_EsPremium", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool EsPremium { get { return this._EsPremium; } set { this._EsPremium = value; } }
		[Column(Storage="_NumTimbres", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int NumTimbres { get { return this._NumTimbres; } set { this._NumTimbres = value; } }
		/// <summary>
		/// Decimal(18,6) keeps six digits after the point and at most twelve before it. For
		/// example, 1234.5 is stored as 1234.500000.
		/// </summary>
		[Column(Storage="_PrecioPaquete", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal PrecioPaquete { get { return this._PrecioPaquete; } set { this._PrecioPaquete = value; } }
		[Column(Storage="_PrecioTimbre", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal PrecioTimbre { get { return this._PrecioTimbre; } set { this._PrecioTimbre = value; } }
		/// <summary>
		/// A DateTime left at its default value cannot be stored in a SQL Server DateTime column.
		/// FechaModificacion must therefore be set before a package row is inserted.
		/// </summary>
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.CatCodigosPostalesSATs")]
	public partial class CatCodigosPostalesSAT
	{
		private string _IdCodigoPostal;
		private string _MesInicioHorarioVerano;
		private string _DiaInicioHorarioVerano;
		private decimal _DiferenciaHorarioVerano;
		private string _DiaInicioHorarioInvierno;
		private decimal _DiferenciaHorarioInvierno;

		/// <summary>
		/// Five-character key, the same width as CatColonia.CodigoPostal.
		/// </summary>
		[Column(Storage="_IdCodigoPostal", DbType="NVarChar(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IdCodigoPostal { get { return this._IdCodigoPostal; } set { this._IdCodigoPostal = value; } }
		/// <summary>
		/// The month and day columns are free text of up to 20 characters, and nothing in this
		/// class parses them.
		/// </summary>
		[Column(Storage="_MesInicioHorarioVerano", DbType="NVarChar(20)", UpdateCheck=UpdateCheck.Never)]
		public string MesInicioHorarioVerano { get { return this._MesInicioHorarioVerano; } set { this._MesInicioHorarioVerano = value; } }
		[Column(Storage="_DiaInicioHorarioVerano", DbType="NVarChar(20)", UpdateCheck=UpdateCheck.Never)]
		public string DiaInicioHorarioVerano { get { return this._DiaInicioHorarioVerano; } set { this._DiaInicioHorarioVerano = value; } }
		/// <summary>
		/// Non-nullable decimal with six fractional digits. A row always carries a number here,
		/// even if that number is 0.
		/// </summary>
		[Column(Storage="_DiferenciaHorarioVerano", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal DiferenciaHorarioVerano { get { return this._DiferenciaHorarioVerano; } set { this._DiferenciaHorarioVerano = value; } }
		[Column(Storage="_DiaInicioHorarioInvierno", DbType="NVarChar(20)", UpdateCheck=UpdateCheck.Never)]
		public string DiaInicioHorarioInvierno { get { return this._DiaInicioHorarioInvierno; } set { this._DiaInicioHorarioInvierno = value; } }
		[Column(Storage="_DiferenciaHorarioInvierno", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal DiferenciaHorarioInvierno { get { return this._DiferenciaHorarioInvierno; } set { this._DiferenciaHorarioInvierno = value; } }
	}

	[Table(Name="dbo.Impresoras")]
	public partial class Impresora
	{
		private string _IDImpresora;
		private string _Impresora1;

		[Column(Storage="_IDImpresora", DbType="NVarChar(20) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IDImpresora { get { return this._IDImpresora; } set { this._IDImpresora = value; } }
		/// <summary>
		/// Name maps this property to the Impresora column. C# forbids a member with the same name
		/// as its enclosing class, so only the property carries the suffix 1.
		/// </summary>
		[Column(Name="Impresora", Storage="_Impresora1", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Impresora1 { get { return this._Impresora1; } set { this._Impresora1 = value; } }
	}

	[Table(Name="dbo.Roles")]
	public partial class Role
	{
		private string _IDRol;
		private string _RFC;
		private XElement _Permisos;

		/// <summary>
		/// No member of Role is marked IsPrimaryKey. LINQ to SQL can query roles through this class
		/// but refuses to insert, update or delete them.
		/// </summary>
		[Column(Storage="_IDRol", DbType="NVarChar(20) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string IDRol { get { return this._IDRol; } set { this._IDRol = value; } }
		[Column(Storage="_RFC", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		/// <summary>
		/// The Xml column is read and written as an XElement tree.
		/// </summary>
		[Column(Storage="_Permisos", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public XElement Permisos { get { return this._Permisos; } set { this._Permisos = value; } }
	}

	[Table(Name="dbo.Categories")]
	public partial class Category
	{
	}

	[Table(Name="dbo.CategoryLogs")]
	public partial class CategoryLog
	{
	}

	[Table(Name="dbo.Logs")]
	public partial class Log
	{
	}

	[Table(Name="dbo.LogConsolas")]
	public partial class LogConsola
	{
		private int _ID;
		private DateTime _Fecha;
		private string _Descripcion;
		private byte _Severidad;
		private long? _Folio;
		private string _Serie;
		private string _RFCCP;
		private string _Trace;

		/// <summary>
		/// IsDbGenerated leaves ID out of the INSERT. AutoSync.OnInsert copies the identity value
		/// that SQL Server assigned back into _ID after SubmitChanges, so any ID set before
		/// inserting is ignored.
		/// </summary>
		[Column(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get { return this._ID; } set { this._ID = value; } }
		[Column(Storage="_Fecha", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime Fecha { get { return this._Fecha; } set { this._Fecha = value; } }
		/// <summary>
		/// Description and Trace are both capped at 2000 characters by their NVarChar(2000)
		/// columns.
		/// </summary>
		[Column(Storage="_Descripcion", DbType="NVarChar(2000)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		[Column(Storage="_Severidad", DbType="TinyInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public byte Severidad { get { return this._Severidad; } set { this._Severidad = value; } }
		/// <summary>
		/// The column allows NULL, so Folio is a long? and a log row may have no value here. The
		/// NOT NULL columns of this class use non-nullable types instead.
		/// </summary>
		[Column(Storage="_Folio", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public long? Folio { get { return this._Folio; } set { this._Folio = value; } }
		[Column(Storage="_Serie", DbType="NVarChar(25)", UpdateCheck=UpdateCheck.Never)]
		public string Serie { get { return this._Serie; } set { this._Serie = value; } }
		[Column(Storage="_RFCCP", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFCCP { get { return this._RFCCP; } set { this._RFCCP = value; } }
		[Column(Storage="_Trace", DbType="NVarChar(2000)", UpdateCheck=UpdateCheck.Never)]
		public string Trace { get { return this._Trace; } set { this._Trace = value; } }
	}

	[Table(Name="dbo.Membresias")]
	public partial class Membresias
	{
	}

	[Table(Name="dbo.ComExt11_Colonias")]
	public partial class ComExt11_Colonias
	{
	}

	[Table(Name="dbo.ComExt11_Estados")]
	public partial class ComExt11_Estados
	{
	}

	[Table(Name="dbo.ComExt11_Localidades")]
	public partial class ComExt11_Localidades
	{
	}

	[Table(Name="dbo.ComExt11_Municipios")]
	public partial class ComExt11_Municipios
	{
	}
}
