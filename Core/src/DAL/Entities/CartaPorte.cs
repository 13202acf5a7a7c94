/*
 * Maps the Carta Porte code catalogues and the branch address table to classes that
 * FenixDataClassesDataContext can query, insert and update. Each catalogue class keys its rows by
 * a VALOR string and carries one text column beside it. Most catalogues are followed by an empty
 * class mapped to a table of the same name ending in 1; it declares no columns, so no data can be
 * read or written through it. An address row is identified by company RFC, branch number and
 * location id together. The properties raise no change events, so the context finds edits by
 * comparing against the values it kept when the row was loaded. Warning 1591, the missing XML
 * comment warning, is turned off because the public mapped members carry none.
 */
#pragma warning disable 1591

// Entity classes of FenixDataClassesDataContext (LINQ to SQL attribute mapping): Carta Porte catalogues and the branch Carta Porte addresses.
// Each class carries the columns and associations the code reads or writes; key columns come
// from the lookups the inserts, updates and deletes use. Non-key columns use UpdateCheck.Never,
// so updates and deletes are matched on the key alone.
namespace Core.DAL
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Xml.Linq;

	[Table(Name="dbo.CartaPorte_ClaveProdServCP")]
	public partial class CartaPorte_ClaveProdServCP
	{
		/// <summary>
		/// These fields are the Storage targets of the Column attributes below, so LINQ to SQL
		/// fills them directly when it reads a row. The property setters run only when code assigns
		/// a value.
		/// </summary>
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// VALOR is the only key, so reading, updating or deleting a catalogue row needs nothing
		/// but this code. The database column is NOT NULL, so inserting a row with a null VALOR
		/// fails. NVarChar(10) holds at most ten characters.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		/// <summary>
		/// DESCRIPCION may be null in the database. Because of UpdateCheck.Never, a change made
		/// elsewhere to this text after the row was loaded does not make SubmitChanges report a
		/// conflict; the last write wins.
		/// </summary>
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_ClaveProdServCP1")]
	public partial class CartaPorte_ClaveProdServCP1
	{
	}

	[Table(Name="dbo.CartaPorte_ClaveProdSTCC")]
	public partial class CartaPorte_ClaveProdSTCC
	{
		/// <summary>
		/// Same two-field layout as CartaPorte_ClaveProdServCP. Any code that reads one catalogue
		/// generically can read this one too.
		/// </summary>
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// The key is compared as text by SQL Server. A code of 01 and a code of 1 are different
		/// rows. A value with trailing spaces matches the same row as the value without them,
		/// because SQL Server ignores trailing spaces in equality comparisons.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_ClaveProdSTCC1")]
	public partial class CartaPorte_ClaveProdSTCC1
	{
	}

	[Table(Name="dbo.CartaPorte_ClaveTipoCarga")]
	public partial class CartaPorte_ClaveTipoCarga
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// A code longer than ten characters cannot be stored in this column. Catalogue codes must
		/// be checked against this limit before they are inserted.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_ClaveTipoCarga1")]
	public partial class CartaPorte_ClaveTipoCarga1
	{
	}

	[Table(Name="dbo.CartaPorte_ClaveUnidadPeso")]
	public partial class CartaPorte_ClaveUnidadPeso
	{
		/// <summary>
		/// Same VALOR and DESCRIPCION pair as the other catalogues. The key alone identifies the
		/// row.
		/// </summary>
		private string _VALOR;
		private string _DESCRIPCION;

		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		/// <summary>
		/// DESCRIPCION allows up to 500 characters in every catalogue in this file.
		/// </summary>
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_ClaveUnidadPeso1")]
	public partial class CartaPorte_ClaveUnidadPeso1
	{
	}

	[Table(Name="dbo.CartaPorte_CodigoTransporteAereo")]
	public partial class CartaPorte_CodigoTransporteAereo
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// VALOR is declared NVarChar(10) NOT NULL here as well. A lookup by any other column has
		/// to go through a query, not through the key.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_CodigoTransporteAereo1")]
	public partial class CartaPorte_CodigoTransporteAereo1
	{
	}

	[Table(Name="dbo.CartaPorte_ConfigAutotransporte")]
	public partial class CartaPorte_ConfigAutotransporte
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// As in the other catalogues, this key is a primary key. Assigning a new VALOR to an
		/// object the context already tracks makes SubmitChanges throw, because LINQ to SQL does
		/// not allow the identity of a tracked object to change. To change a code, delete the row
		/// and insert a new one.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_ConfigAutotransporte1")]
	public partial class CartaPorte_ConfigAutotransporte1
	{
	}

	[Table(Name="dbo.CartaPorte_ConfigMaritima")]
	public partial class CartaPorte_ConfigMaritima
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// Same single-key layout as the other catalogues.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_ConfigMaritima1")]
	public partial class CartaPorte_ConfigMaritima1
	{
	}

	[Table(Name="dbo.CartaPorte_Contenedor")]
	public partial class CartaPorte_Contenedor
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// Two objects with the same VALOR loaded by one context resolve to the same instance,
		/// because LINQ to SQL caches each entity by its key.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_Contenedor1")]
	public partial class CartaPorte_Contenedor1
	{
	}

	[Table(Name="dbo.CartaPorte_ContenedorMaritimo")]
	public partial class CartaPorte_ContenedorMaritimo
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// Same ten-character key as CartaPorte_Contenedor.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_ContenedorMaritimo1")]
	public partial class CartaPorte_ContenedorMaritimo1
	{
	}

	[Table(Name="dbo.CartaPorte_CveTransporte")]
	public partial class CartaPorte_CveTransporte
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// Ten-character text key. CartaPorte_TipoPermiso.CLAVE_TRANSPORTE has the same width.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_CveTransporte1")]
	public partial class CartaPorte_CveTransporte1
	{
	}

	[Table(Name="dbo.CartaPorte_DerechosDePaso")]
	public partial class CartaPorte_DerechosDePaso
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// Single-column key, as in the other catalogues.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_DerechosDePaso1")]
	public partial class CartaPorte_DerechosDePaso1
	{
	}

	[Table(Name="dbo.CartaPorte_Estaciones")]
	public partial class CartaPorte_Estaciones
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// Same VALOR key layout as the other catalogues.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_Estaciones1")]
	public partial class CartaPorte_Estaciones1
	{
	}

	[Table(Name="dbo.CartaPorte_FiguraTransporte")]
	public partial class CartaPorte_FiguraTransporte
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// Same VALOR key, NVarChar(10) NOT NULL.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_MaterialPeligroso")]
	public partial class CartaPorte_MaterialPeligroso
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// Same VALOR key, NVarChar(10) NOT NULL.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_MaterialPeligroso1")]
	public partial class CartaPorte_MaterialPeligroso1
	{
	}

	[Table(Name="dbo.CartaPorte_NumAutorizacionNaviero")]
	public partial class CartaPorte_NumAutorizacionNaviero
	{
		/// <summary>
		/// Unlike the other catalogues, VALOR here is NVarChar(20).
		/// </summary>
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// The key can hold up to 20 characters, twice the width used by the other catalogue keys.
		/// Code that assumes ten characters for every catalogue would reject valid values here.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(20) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_NumAutorizacionNaviero1")]
	public partial class CartaPorte_NumAutorizacionNaviero1
	{
	}

	[Table(Name="dbo.CartaPorte_ParteTransporte")]
	public partial class CartaPorte_ParteTransporte
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// Ten-character key, like the other catalogues.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_SubTipoRem")]
	public partial class CartaPorte_SubTipoRem
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// Same VALOR and DESCRIPCION layout as the other catalogues.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_SubTipoRem1")]
	public partial class CartaPorte_SubTipoRem1
	{
	}

	[Table(Name="dbo.CartaPorte_TipoCarro")]
	public partial class CartaPorte_TipoCarro
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// Same single-key layout as the other catalogues.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_TipoCarro1")]
	public partial class CartaPorte_TipoCarro1
	{
	}

	[Table(Name="dbo.CartaPorte_TipoDeServicio")]
	public partial class CartaPorte_TipoDeServicio
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// Same single-key layout as the other catalogues.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_TipoDeServicio1")]
	public partial class CartaPorte_TipoDeServicio1
	{
	}

	[Table(Name="dbo.CartaPorte_TipoDeTrafico")]
	public partial class CartaPorte_TipoDeTrafico
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// Same single-key layout as the other catalogues.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_TipoEmbalaje")]
	public partial class CartaPorte_TipoEmbalaje
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// Same single-key layout as the other catalogues.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_TipoEmbalaje1")]
	public partial class CartaPorte_TipoEmbalaje1
	{
	}

	[Table(Name="dbo.CartaPorte_TipoEstacion")]
	public partial class CartaPorte_TipoEstacion
	{
		private string _VALOR;
		private string _DESCRIPCION;

		/// <summary>
		/// Same single-key layout as the other catalogues.
		/// </summary>
		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string DESCRIPCION { get { return this._DESCRIPCION; } set { this._DESCRIPCION = value; } }
	}

	[Table(Name="dbo.CartaPorte_TipoEstacion1")]
	public partial class CartaPorte_TipoEstacion1
	{
	}

	[Table(Name="dbo.CartaPorte_TipoPermiso")]
	public partial class CartaPorte_TipoPermiso
	{
		/// <summary>
		/// This catalogue stores CLAVE_TRANSPORTE instead of a DESCRIPCION.
		/// </summary>
		private string _VALOR;
		private string _CLAVE_TRANSPORTE;

		[Column(Storage="_VALOR", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VALOR { get { return this._VALOR; } set { this._VALOR = value; } }
		/// <summary>
		/// CLAVE_TRANSPORTE is plain text with the same ten-character width as
		/// CartaPorte_CveTransporte.VALOR. No association is mapped between them, so relating a
		/// permit to its transport code needs an explicit join in the query. A null value is
		/// allowed.
		/// </summary>
		[Column(Storage="_CLAVE_TRANSPORTE", DbType="NVarChar(10)", UpdateCheck=UpdateCheck.Never)]
		public string CLAVE_TRANSPORTE { get { return this._CLAVE_TRANSPORTE; } set { this._CLAVE_TRANSPORTE = value; } }
	}

	[Table(Name="dbo.CartaPorte_TipoPermiso1")]
	public partial class CartaPorte_TipoPermiso1
	{
	}

	[Table(Name="dbo.SucursalDomiciliosCartaPorte")]
	public partial class SucursalDomiciliosCartaPorte
	{
		/// <summary>
		/// _RFC, _IDSucursal and _IdUbicacion together form the row identity. The remaining fields
		/// are address data that is read and written without concurrency checks.
		/// </summary>
		private string _RFC;
		private short _IDSucursal;
		private string _IdUbicacion;
		private string _IdPais;
		private string _Pais;
		private string _IdEstado;
		private string _Estado;
		private string _IdMunicipio;
		private string _Municipio;
		private string _IdLocalidad;
		private string _Localidad;
		private string _CodigoPostal;
		private string _IdColonia;
		private string _Colonia;
		private string _Calle;
		private string _NoExt;
		private string _NoInt;

		/// <summary>
		/// First part of the composite key. RFC holds up to 13 characters.
		/// </summary>
		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		/// <summary>
		/// IDSucursal is a short, the same type as SucursalUsuario.IDSucursal, so a value from a
		/// user's branch can be used here directly. A new object that never sets it keeps the
		/// default 0, which would be saved as branch 0.
		/// </summary>
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		/// <summary>
		/// IdUbicacion completes the key, so one branch can have several addresses, one for each
		/// location id. For example, rows keyed (rfc, 2, A) and (rfc, 2, B) are two addresses of
		/// branch 2. All three key values are needed to find, update or delete one row.
		/// </summary>
		[Column(Storage="_IdUbicacion", DbType="NVarChar(20) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IdUbicacion { get { return this._IdUbicacion; } set { this._IdUbicacion = value; } }
		/// <summary>
		/// IdPais holds at most five characters and sits beside the Pais name. The two are stored
		/// separately and nothing here keeps them consistent.
		/// </summary>
		[Column(Storage="_IdPais", DbType="NVarChar(5)", UpdateCheck=UpdateCheck.Never)]
		public string IdPais { get { return this._IdPais; } set { this._IdPais = value; } }
		[Column(Storage="_Pais", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string Pais { get { return this._Pais; } set { this._Pais = value; } }
		/// <summary>
		/// Each place level (IdEstado, IdMunicipio, IdLocalidad, IdColonia) pairs a code of up to
		/// five characters with a name of up to 100 characters. Both parts are nullable.
		/// </summary>
		[Column(Storage="_IdEstado", DbType="NVarChar(5)", UpdateCheck=UpdateCheck.Never)]
		public string IdEstado { get { return this._IdEstado; } set { this._IdEstado = value; } }
		[Column(Storage="_Estado", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string Estado { get { return this._Estado; } set { this._Estado = value; } }
		[Column(Storage="_IdMunicipio", DbType="NVarChar(5)", UpdateCheck=UpdateCheck.Never)]
		public string IdMunicipio { get { return this._IdMunicipio; } set { this._IdMunicipio = value; } }
		[Column(Storage="_Municipio", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string Municipio { get { return this._Municipio; } set { this._Municipio = value; } }
		[Column(Storage="_IdLocalidad", DbType="NVarChar(5)", UpdateCheck=UpdateCheck.Never)]
		public string IdLocalidad { get { return this._IdLocalidad; } set { this._IdLocalidad = value; } }
		[Column(Storage="_Localidad", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string Localidad { get { return this._Localidad; } set { this._Localidad = value; } }
		/// <summary>
		/// CodigoPostal is text of at most five characters, so leading zeros are kept as entered.
		/// </summary>
		[Column(Storage="_CodigoPostal", DbType="NVarChar(5)", UpdateCheck=UpdateCheck.Never)]
		public string CodigoPostal { get { return this._CodigoPostal; } set { this._CodigoPostal = value; } }
		[Column(Storage="_IdColonia", DbType="NVarChar(5)", UpdateCheck=UpdateCheck.Never)]
		public string IdColonia { get { return this._IdColonia; } set { this._IdColonia = value; } }
		[Column(Storage="_Colonia", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string Colonia { get { return this._Colonia; } set { this._Colonia = value; } }
		[Column(Storage="_Calle", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string Calle { get { return this._Calle; } set { this._Calle = value; } }
		/// <summary>
		/// NoExt and NoInt are free text of up to 55 characters each and may be null.
		/// </summary>
		[Column(Storage="_NoExt", DbType="NVarChar(55)", UpdateCheck=UpdateCheck.Never)]
		public string NoExt { get { return this._NoExt; } set { this._NoExt = value; } }
		/// <summary>
		/// NoInt is the last mapped column. Because its UpdateCheck is Never, an update of this row
		/// is matched only on RFC, IDSucursal and IdUbicacion.
		/// </summary>
		[Column(Storage="_NoInt", DbType="NVarChar(55)", UpdateCheck=UpdateCheck.Never)]
		public string NoInt { get { return this._NoInt; } set { this._NoInt = value; } }
	}
}
