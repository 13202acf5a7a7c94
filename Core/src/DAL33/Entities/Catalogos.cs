/*
 * Gives LINQ to SQL plain classes for the tax catalogue tables. [Table] names each SQL table, and
 * each [Column] points through Storage at a private field, so loaded rows go straight into the
 * fields without running the setters. None of the classes raises change notifications, so a
 * DataContext keeps a snapshot of each tracked object and compares it at SubmitChanges. The caller
 * supplies every key except CatTasaCuota's, which the database generates. CatTasaCuota is also the
 * one class here linked to another, reaching CatImpuesto through IdImpuesto. Since an update
 * compares only the key, when two contexts save the same row the later write stays. Warning CS1591
 * is muted around these undocumented public members.
 */
#pragma warning disable 1591

// Entity classes of Fenix33DataClassesDataContext (LINQ to SQL attribute mapping): SAT catalogues of CFDI 3.3/4.0.
// Tables shared with Core.DAL keep that side's names, keys and column types; each class
// carries the columns the DAL33 code reads or writes. Non-key columns use UpdateCheck.Never.
namespace Core.DAL33
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[Table(Name="dbo.CatClaveUnidads")]
	public partial class CatClaveUnidad
	{
		/// <summary>
		/// Catalogue code kept as text. It is the row's identity in the DataContext, which keeps at
		/// most one tracked instance per key value.
		/// </summary>
		private string _IdClaveUnidad;
		/// <summary>
		/// No NOT NULL on this column, so a null here is stored as SQL NULL.
		/// </summary>
		private string _Clave;

		/// <summary>
		/// Key of at most three characters. LINQ to SQL refuses to submit a changed key on a
		/// tracked object, so using a different code means deleting one row and inserting another.
		/// </summary>
		[Column(Storage="_IdClaveUnidad", DbType="NVarChar(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IdClaveUnidad { get { return this._IdClaveUnidad; } set { this._IdClaveUnidad = value; } }
		/// <summary>
		/// Up to 250 characters. With UpdateCheck.Never, an edited Clave is written without
		/// checking what the row held when it was read.
		/// </summary>
		[Column(Storage="_Clave", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Clave { get { return this._Clave; } set { this._Clave = value; } }
	}

	[Table(Name="dbo.CatEstatusVerificacions")]
	public partial class CatEstatusVerificacion
	{
		/// <summary>
		/// SmallInt key: values must lie between -32768 and 32767, which is the range of both short
		/// and the column.
		/// </summary>
		private short _IdEstatusVerificacion;
		private string _Descripcion;

		[Column(Storage="_IdEstatusVerificacion", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IdEstatusVerificacion { get { return this._IdEstatusVerificacion; } set { this._IdEstatusVerificacion = value; } }
		/// <summary>
		/// NOT NULL with CanBeNull=false, so an instance left with a null Descripcion fails at
		/// insert because the database refuses NULL here.
		/// </summary>
		[Column(Storage="_Descripcion", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
	}

	[Table(Name="dbo.CatFormaPagos")]
	public partial class CatFormaPago
	{
		/// <summary>
		/// Two-character key, matching the NVarChar(2) column.
		/// </summary>
		private string _IdFormaPago;
		private string _Descripcion;
		/// <summary>
		/// Both validity bounds are nullable, so either can be left empty. A non-null value must
		/// fit SQL datetime, which cannot hold DateTime.MinValue.
		/// </summary>
		private DateTime? _InicioVigencia;
		private DateTime? _FinVigencia;
		/// <summary>
		/// A new instance starts with false, so inserting it without setting Activo stores the row
		/// as inactive.
		/// </summary>
		private bool _Activo;

		[Column(Storage="_IdFormaPago", DbType="NVarChar(2) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IdFormaPago { get { return this._IdFormaPago; } set { this._IdFormaPago = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		[Column(Storage="_InicioVigencia", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? InicioVigencia { get { return this._InicioVigencia; } set { this._InicioVigencia = value; } }
		[Column(Storage="_FinVigencia", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? FinVigencia { get { return this._FinVigencia; } set { this._FinVigencia = value; } }
		/// <summary>
		/// When only Activo changed, the snapshot comparison still yields an update, and that
		/// update finds the row by IdFormaPago alone.
		/// </summary>
		[Column(Storage="_Activo", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Activo { get { return this._Activo; } set { this._Activo = value; } }
	}

	[Table(Name="dbo.CatImpuestos")]
	public partial class CatImpuesto
	{
		private string _IdImpuesto;
		private string _Descripcion;

		/// <summary>
		/// Three-character key. CatTasaCuota rows point here through their own IdImpuesto.
		/// </summary>
		[Column(Storage="_IdImpuesto", DbType="NVarChar(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IdImpuesto { get { return this._IdImpuesto; } set { this._IdImpuesto = value; } }
		/// <summary>
		/// At most ten characters, shorter than the 250 that most catalogues here allow for a
		/// description.
		/// </summary>
		[Column(Storage="_Descripcion", DbType="NVarChar(10) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
	}

	[Table(Name="dbo.CatMetodoPagos")]
	public partial class CatMetodoPago
	{
		private string _IdMetodoPago;
		private string _Descripcion;
		private DateTime? _InicioVigencia;
		private DateTime? _FinVigencia;
		private bool _Activo;

		/// <summary>
		/// Three-character key, one wider than CatFormaPago's.
		/// </summary>
		[Column(Storage="_IdMetodoPago", DbType="NVarChar(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IdMetodoPago { get { return this._IdMetodoPago; } set { this._IdMetodoPago = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		[Column(Storage="_InicioVigencia", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? InicioVigencia { get { return this._InicioVigencia; } set { this._InicioVigencia = value; } }
		[Column(Storage="_FinVigencia", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? FinVigencia { get { return this._FinVigencia; } set { this._FinVigencia = value; } }
		[Column(Storage="_Activo", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Activo { get { return this._Activo; } set { this._Activo = value; } }
	}

	[Table(Name="dbo.CatMonedasSATs")]
	public partial class CatMonedasSAT
	{
		private string _IdMoneda;
		private string _Descripcion;
		private DateTime? _InicioVigencia;
		private DateTime? _FinVigencia;
		private bool _Activo;

		/// <summary>
		/// Key of at most three characters.
		/// </summary>
		[Column(Storage="_IdMoneda", DbType="NVarChar(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IdMoneda { get { return this._IdMoneda; } set { this._IdMoneda = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		[Column(Storage="_InicioVigencia", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? InicioVigencia { get { return this._InicioVigencia; } set { this._InicioVigencia = value; } }
		[Column(Storage="_FinVigencia", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? FinVigencia { get { return this._FinVigencia; } set { this._FinVigencia = value; } }
		[Column(Storage="_Activo", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Activo { get { return this._Activo; } set { this._Activo = value; } }
	}

	[Table(Name="dbo.CatPaisesSATs")]
	public partial class CatPaisesSAT
	{
		private string _IdPais;
		private string _Descripcion;
		private DateTime? _InicioVigencia;
		private DateTime? _FinVigencia;
		private bool _Activo;

		/// <summary>
		/// Key of at most three characters, as in CatMonedasSAT.
		/// </summary>
		[Column(Storage="_IdPais", DbType="NVarChar(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IdPais { get { return this._IdPais; } set { this._IdPais = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		[Column(Storage="_InicioVigencia", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? InicioVigencia { get { return this._InicioVigencia; } set { this._InicioVigencia = value; } }
		[Column(Storage="_FinVigencia", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? FinVigencia { get { return this._FinVigencia; } set { this._FinVigencia = value; } }
		[Column(Storage="_Activo", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Activo { get { return this._Activo; } set { this._Activo = value; } }
	}

	[Table(Name="dbo.CatRegimenes")]
	public partial class CatRegimene
	{
		/// <summary>
		/// Numeric key, unlike the text codes of most catalogues here. The SmallInt column limits
		/// it to the range of short.
		/// </summary>
		private short _IDRegimen;
		private string _Descripcion;
		private DateTime? _InicioVigencia;
		private DateTime? _FinVigencia;
		private bool _Activo;

		[Column(Storage="_IDRegimen", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDRegimen { get { return this._IDRegimen; } set { this._IDRegimen = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		[Column(Storage="_InicioVigencia", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? InicioVigencia { get { return this._InicioVigencia; } set { this._InicioVigencia = value; } }
		[Column(Storage="_FinVigencia", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? FinVigencia { get { return this._FinVigencia; } set { this._FinVigencia = value; } }
		[Column(Storage="_Activo", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Activo { get { return this._Activo; } set { this._Activo = value; } }
	}

	/// <summary>
	/// A row of the SAT catalogue c_TasaOCuota. Rates are fractions (0.160000 for 16 %), cuotas are amounts.
	/// </summary>
	[Table(Name="dbo.CatTasaCuotas")]
	public partial class CatTasaCuota
	{
		/// <summary>
		/// Surrogate key. The values the catalogue cares about sit in the other columns.
		/// </summary>
		private int _IdTasaCuota;
		/// <summary>
		/// Foreign key to CatImpuesto.IdImpuesto, and the value the CatImpuesto property resolves.
		/// </summary>
		private string _IdImpuesto;
		private string _TipoRango;
		/// <summary>
		/// A nullable lower bound beside a required upper bound: when ValorMinimo is null, the row
		/// carries only ValorMaximo.
		/// </summary>
		private decimal? _ValorMinimo;
		/// <summary>
		/// Six decimal places and at most twelve integer digits, so 0.5 is stored as 0.500000.
		/// </summary>
		private decimal _ValorMaximo;
		private string _TipoFactor;
		/// <summary>
		/// Two separate bits, so one row can be marked Traslado, Retencion, both or neither.
		/// </summary>
		private bool _Traslado;
		private bool _Retencion;
		private DateTime? _InicioVigencia;
		private DateTime? _FinVigencia;
		private bool _Activo;
		/// <summary>
		/// Deferred reference to the tax row. It stays empty until the DataContext loads it through
		/// the association.
		/// </summary>
		private EntityRef<CatImpuesto> _CatImpuesto;

		/// <summary>
		/// IsDbGenerated: LINQ to SQL leaves IdTasaCuota out of the INSERT and writes the IDENTITY
		/// value back into this field after SubmitChanges. Before that, a new instance reads 0.
		/// </summary>
		[Column(Storage="_IdTasaCuota", DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdTasaCuota { get { return this._IdTasaCuota; } set { this._IdTasaCuota = value; } }
		/// <summary>
		/// Although this is the foreign key, it uses UpdateCheck.Never, so moving a row to another
		/// tax is not checked against the value read earlier.
		/// </summary>
		[Column(Storage="_IdImpuesto", DbType="NVarChar(3) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string IdImpuesto { get { return this._IdImpuesto; } set { this._IdImpuesto = value; } }
		[Column(Storage="_TipoRango", DbType="NVarChar(10) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string TipoRango { get { return this._TipoRango; } set { this._TipoRango = value; } }
		/// <summary>
		/// Decimal? maps SQL NULL to null. It has the same scale as ValorMaximo.
		/// </summary>
		[Column(Storage="_ValorMinimo", DbType="Decimal(18,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? ValorMinimo { get { return this._ValorMinimo; } set { this._ValorMinimo = value; } }
		[Column(Storage="_ValorMaximo", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal ValorMaximo { get { return this._ValorMaximo; } set { this._ValorMaximo = value; } }
		[Column(Storage="_TipoFactor", DbType="NVarChar(10) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string TipoFactor { get { return this._TipoFactor; } set { this._TipoFactor = value; } }
		[Column(Storage="_Traslado", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Traslado { get { return this._Traslado; } set { this._Traslado = value; } }
		[Column(Storage="_Retencion", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Retencion { get { return this._Retencion; } set { this._Retencion = value; } }
		[Column(Storage="_InicioVigencia", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? InicioVigencia { get { return this._InicioVigencia; } set { this._InicioVigencia = value; } }
		[Column(Storage="_FinVigencia", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? FinVigencia { get { return this._FinVigencia; } set { this._FinVigencia = value; } }
		[Column(Storage="_Activo", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Activo { get { return this._Activo; } set { this._Activo = value; } }
		/// <summary>
		/// IsForeignKey marks this side as the holder of the key. The property has no setter, so
		/// the link changes only through IdImpuesto. Reading the property may query the database
		/// when deferred loading is on.
		/// </summary>
		[Association(Name="CatImpuesto_CatTasaCuota", Storage="_CatImpuesto", ThisKey="IdImpuesto", OtherKey="IdImpuesto", IsForeignKey=true)]
		public CatImpuesto CatImpuesto { get { return this._CatImpuesto.Entity; } }
	}

	[Table(Name="dbo.CatTipoRelacions")]
	public partial class CatTipoRelacion
	{
		private int _IdTipoRelacion;
		private string _Descripcion;
		private DateTime? _InicioVigencia;
		private DateTime? _FinVigencia;
		private bool _Activo;

		/// <summary>
		/// Int key, where most catalogues in this file use text codes.
		/// </summary>
		[Column(Storage="_IdTipoRelacion", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IdTipoRelacion { get { return this._IdTipoRelacion; } set { this._IdTipoRelacion = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		[Column(Storage="_InicioVigencia", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? InicioVigencia { get { return this._InicioVigencia; } set { this._InicioVigencia = value; } }
		[Column(Storage="_FinVigencia", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? FinVigencia { get { return this._FinVigencia; } set { this._FinVigencia = value; } }
		[Column(Storage="_Activo", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Activo { get { return this._Activo; } set { this._Activo = value; } }
	}

	[Table(Name="dbo.CatUsoCFDIs")]
	public partial class CatUsoCFDI
	{
		private string _IdUsoCFDI;
		private string _Descripcion;
		/// <summary>
		/// TinyInt column, so values run from 0 to 255, the range of byte.
		/// </summary>
		private byte _IdPersona;
		private DateTime? _InicioVigencia;
		private DateTime? _FinVigencia;
		private bool _Activo;

		/// <summary>
		/// Four-character key, the widest text code among these catalogues.
		/// </summary>
		[Column(Storage="_IdUsoCFDI", DbType="NVarChar(4) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IdUsoCFDI { get { return this._IdUsoCFDI; } set { this._IdUsoCFDI = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		[Column(Storage="_IdPersona", DbType="TinyInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public byte IdPersona { get { return this._IdPersona; } set { this._IdPersona = value; } }
		[Column(Storage="_InicioVigencia", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? InicioVigencia { get { return this._InicioVigencia; } set { this._InicioVigencia = value; } }
		[Column(Storage="_FinVigencia", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? FinVigencia { get { return this._FinVigencia; } set { this._FinVigencia = value; } }
		[Column(Storage="_Activo", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Activo { get { return this._Activo; } set { this._Activo = value; } }
	}

	[Table(Name="dbo.c_Exportacion")]
	public partial class c_Exportacion
	{
		/// <summary>
		/// The c_ tables use upper-case column names, and each class keeps them as its property
		/// names.
		/// </summary>
		private string _CLAVE;
		private string _VALOR;
		private DateTime? _INICIO_VIGENCIA;
		private DateTime? _FIN_VIGENCIA;
		/// <summary>
		/// False on a new instance, so an ACTIVO left unset is inserted as 0.
		/// </summary>
		private bool _ACTIVO;

		/// <summary>
		/// Two-character key.
		/// </summary>
		[Column(Storage="_CLAVE", DbType="NVarChar(2) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string CLAVE { get { return this._CLAVE; } set { this._CLAVE = value; } }
		[Column(Storage="_VALOR", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_INICIO_VIGENCIA", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? INICIO_VIGENCIA { get { return this._INICIO_VIGENCIA; } set { this._INICIO_VIGENCIA = value; } }
		[Column(Storage="_FIN_VIGENCIA", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? FIN_VIGENCIA { get { return this._FIN_VIGENCIA; } set { this._FIN_VIGENCIA = value; } }
		[Column(Storage="_ACTIVO", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ACTIVO { get { return this._ACTIVO; } set { this._ACTIVO = value; } }
	}

	[Table(Name="dbo.c_Meses")]
	public partial class c_Meses
	{
		/// <summary>
		/// Same five-column shape as c_Exportacion; only the table differs.
		/// </summary>
		private string _CLAVE;
		private string _VALOR;
		private DateTime? _INICIO_VIGENCIA;
		private DateTime? _FIN_VIGENCIA;
		private bool _ACTIVO;

		[Column(Storage="_CLAVE", DbType="NVarChar(2) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string CLAVE { get { return this._CLAVE; } set { this._CLAVE = value; } }
		[Column(Storage="_VALOR", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_INICIO_VIGENCIA", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? INICIO_VIGENCIA { get { return this._INICIO_VIGENCIA; } set { this._INICIO_VIGENCIA = value; } }
		[Column(Storage="_FIN_VIGENCIA", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? FIN_VIGENCIA { get { return this._FIN_VIGENCIA; } set { this._FIN_VIGENCIA = value; } }
		[Column(Storage="_ACTIVO", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ACTIVO { get { return this._ACTIVO; } set { this._ACTIVO = value; } }
	}

	[Table(Name="dbo.c_ObjetoImp")]
	public partial class c_ObjetoImp
	{
		/// <summary>
		/// Same five-column shape as c_Exportacion; only the table differs.
		/// </summary>
		private string _CLAVE;
		private string _VALOR;
		private DateTime? _INICIO_VIGENCIA;
		private DateTime? _FIN_VIGENCIA;
		private bool _ACTIVO;

		[Column(Storage="_CLAVE", DbType="NVarChar(2) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string CLAVE { get { return this._CLAVE; } set { this._CLAVE = value; } }
		[Column(Storage="_VALOR", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_INICIO_VIGENCIA", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? INICIO_VIGENCIA { get { return this._INICIO_VIGENCIA; } set { this._INICIO_VIGENCIA = value; } }
		[Column(Storage="_FIN_VIGENCIA", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? FIN_VIGENCIA { get { return this._FIN_VIGENCIA; } set { this._FIN_VIGENCIA = value; } }
		[Column(Storage="_ACTIVO", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ACTIVO { get { return this._ACTIVO; } set { this._ACTIVO = value; } }
	}

	[Table(Name="dbo.c_Periodicidad")]
	public partial class c_Periodicidad
	{
		/// <summary>
		/// Same five-column shape as c_Exportacion; only the table differs.
		/// </summary>
		private string _CLAVE;
		private string _VALOR;
		private DateTime? _INICIO_VIGENCIA;
		private DateTime? _FIN_VIGENCIA;
		private bool _ACTIVO;

		[Column(Storage="_CLAVE", DbType="NVarChar(2) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string CLAVE { get { return this._CLAVE; } set { this._CLAVE = value; } }
		[Column(Storage="_VALOR", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_INICIO_VIGENCIA", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? INICIO_VIGENCIA { get { return this._INICIO_VIGENCIA; } set { this._INICIO_VIGENCIA = value; } }
		[Column(Storage="_FIN_VIGENCIA", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? FIN_VIGENCIA { get { return this._FIN_VIGENCIA; } set { this._FIN_VIGENCIA = value; } }
		/// <summary>
		/// Like the other non-key columns, ACTIVO is written on update without a concurrency
		/// comparison.
		/// </summary>
		[Column(Storage="_ACTIVO", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool ACTIVO { get { return this._ACTIVO; } set { this._ACTIVO = value; } }
	}
}

#pragma warning restore 1591
