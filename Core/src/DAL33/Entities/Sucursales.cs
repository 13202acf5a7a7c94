/*
 * Maps branch, user and certificate rows to field-backed properties and keeps the in-memory object
 * graph consistent when associations are assigned. Assigning a parent through Sucursale, Usuario
 * or Direccione copies that parent's key into the child's key fields. Assigning null resets those
 * fields to their defaults. The one-to-one link between Sucursale and ConfigurationSite, and the
 * one-to-many link from Usuario to SucursalUsuario, are wired in both directions, so either end
 * can be assigned first. Each of those setters calls the other side and relies on a guard to stop
 * the recursion. UsuarioPassword gets its key from the Usuario it is attached to.
 */
#pragma warning disable 1591

// Entity classes of Fenix33DataClassesDataContext (LINQ to SQL attribute mapping): companies, branches, users and certificates.
// Tables shared with Core.DAL keep that side's names, keys and column types; each class
// carries the columns the DAL33 code reads or writes, and Empresa, Usuario and UsuarioPassword
// map what their Core.DAL twins map. Non-key columns use UpdateCheck.Never.
namespace Core.DAL33
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Xml.Linq;

	[Table(Name="dbo.Empresas")]
	public partial class Empresa
	{
		private string _RFC;
		private string _RazonSocial;
		private bool _EsUsuario;
		private string _PAC;
		private XElement _Contacto;
		private int? _IDDireccion;
		private DateTime _FechaModificacion;

		/// <summary>
		/// RFC alone is the company key; Sucursale and ConfigurationSite extend that same RFC with
		/// IDSucursal to form a composite key.
		/// </summary>
		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_RazonSocial", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string RazonSocial { get { return this._RazonSocial; } set { this._RazonSocial = value; } }
		[Column(Storage="_EsUsuario", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool EsUsuario { get { return this._EsUsuario; } set { this._EsUsuario = value; } }
		[Column(Storage="_PAC", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string PAC { get { return this._PAC; } set { this._PAC = value; } }
		/// <summary>
		/// The Xml column surfaces as an XElement; the column is not declared NOT NULL, so a
		/// missing contact is stored as null.
		/// </summary>
		[Column(Storage="_Contacto", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public XElement Contacto { get { return this._Contacto; } set { this._Contacto = value; } }
		[Column(Storage="_IDDireccion", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public int? IDDireccion { get { return this._IDDireccion; } set { this._IDDireccion = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.Sucursales")]
	public partial class Sucursale
	{
		private string _RFC;
		private short _IDSucursal;
		private string _PrefijoSucursal;
		private string _Nombre;
		private string _Descripcion;
		private int _NumDecimales;
		private XElement _Contacto;
		private int? _IDDireccion;
		private string _VersionCFDI;
		private DateTime _FechaModificacion;
		/// <summary>
		/// These EntityRef fields start at their default, so HasLoadedOrAssignedValue is false
		/// until LINQ to SQL loads the related row or code assigns it.
		/// </summary>
		private EntityRef<Direccione> _Direccione;
		private EntityRef<ConfigurationSite> _ConfigurationSite;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		/// <summary>
		/// Second half of the branch key; SmallInt maps to short, so a branch number cannot exceed
		/// 32767 within one RFC.
		/// </summary>
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_PrefijoSucursal", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string PrefijoSucursal { get { return this._PrefijoSucursal; } set { this._PrefijoSucursal = value; } }
		[Column(Storage="_Nombre", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Nombre { get { return this._Nombre; } set { this._Nombre = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		[Column(Storage="_NumDecimales", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int NumDecimales { get { return this._NumDecimales; } set { this._NumDecimales = value; } }
		[Column(Storage="_Contacto", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public XElement Contacto { get { return this._Contacto; } set { this._Contacto = value; } }
		[Column(Storage="_IDDireccion", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public int? IDDireccion { get { return this._IDDireccion; } set { this._IDDireccion = value; } }
		[Column(Storage="_VersionCFDI", DbType="NVarChar(5)", UpdateCheck=UpdateCheck.Never)]
		public string VersionCFDI { get { return this._VersionCFDI; } set { this._VersionCFDI = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		/// <summary>
		/// IDDireccion is the foreign key here, so the address is the parent and the branch only
		/// points at it.
		/// </summary>
		[Association(Name="Direccione_Sucursale", Storage="_Direccione", ThisKey="IDDireccion", OtherKey="IDDireccion", IsForeignKey=true)]
		public Direccione Direccione
		{
			get { return this._Direccione.Entity; }
			set
			{
				this._Direccione.Entity = value;
				// Keeps the key column in step with the assigned object: an address whose
				// IDDireccion is 7 sets this branch's IDDireccion to 7, and assigning null sets it
				// back to null.
				this._IDDireccion = (value != null) ? value.IDDireccion : default(int?);
			}
		}
		/// <summary>
		/// One-to-one: at most one ConfigurationSite row shares this branch's (RFC, IDSucursal);
		/// the site side is the one marked as foreign key.
		/// </summary>
		[Association(Name="Sucursale_ConfigurationSite", Storage="_ConfigurationSite", ThisKey="RFC,IDSucursal", OtherKey="RFC,IDSucursal", IsUnique=true)]
		public ConfigurationSite ConfigurationSite
		{
			get { return this._ConfigurationSite.Entity; }
			set
			{
				ConfigurationSite previousValue = this._ConfigurationSite.Entity;
				// Letting the body run when nothing is loaded or assigned yet means an explicit
				// first assignment of null still marks the reference as set. Re-assigning the same
				// object does nothing, which is what ends the mutual calls with
				// ConfigurationSite.Sucursale.
				if (previousValue != value || !this._ConfigurationSite.HasLoadedOrAssignedValue)
				{
					if (previousValue != null)
					{
						// The field is cleared before the old site is told. That site's setter
						// calls back here with null, finds previousValue already null with a value
						// assigned, and returns instead of looping.
						this._ConfigurationSite.Entity = null;
						previousValue.Sucursale = null;
					}
					this._ConfigurationSite.Entity = value;
					// Pointing the new site at this branch also copies RFC and IDSucursal into the
					// site; its call back into this setter then sees the same value and stops.
					if (value != null) value.Sucursale = this;
				}
			}
		}
	}

	[Table(Name="dbo.ConfigurationSites")]
	public partial class ConfigurationSite
	{
		private string _RFC;
		private short _IDSucursal;
		private byte _IDTema;
		private DateTime _FechaModificacion;
		private EntityRef<Sucursale> _Sucursale;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_IDTema", DbType="TinyInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public byte IDTema { get { return this._IDTema; } set { this._IDTema = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		/// <summary>
		/// The site's own key columns are the foreign key, so a site's primary key is always its
		/// branch's primary key.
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
					if (previousValue != null)
					{
						this._Sucursale.Entity = null;
						previousValue.ConfigurationSite = null;
					}
					this._Sucursale.Entity = value;
					if (value != null) value.ConfigurationSite = this;
					// Because the key follows the branch, attaching a site to another branch
					// rewrites its primary key, and detaching it sets RFC to null and IDSucursal
					// to 0.
					this._RFC = (value != null) ? value.RFC : default(string);
					this._IDSucursal = (value != null) ? value.IDSucursal : default(short);
				}
			}
		}
	}

	[Table(Name="dbo.Usuarios")]
	public partial class Usuario
	{
		private string _Username;
		private string _Nombre;
		private bool _Activo;
		private XElement _Contacto;
		private DateTime _FechaModificacion;
		private EntityRef<UsuarioPassword> _UsuarioPassword;
		private EntitySet<SucursalUsuario> _SucursalUsuarios;

		/// <summary>
		/// The EntitySet callbacks tie the collection to the child's back-reference. Adding a
		/// SucursalUsuario sets its Usuario to this user, which copies the Username. Removing one
		/// sets its Usuario to null, which clears its Username.
		/// </summary>
		public Usuario()
		{
			this._SucursalUsuarios = new EntitySet<SucursalUsuario>(e => e.Usuario = this, e => e.Usuario = null);
		}

		[Column(Storage="_Username", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Username { get { return this._Username; } set { this._Username = value; } }
		[Column(Storage="_Nombre", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Nombre { get { return this._Nombre; } set { this._Nombre = value; } }
		[Column(Storage="_Activo", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Activo { get { return this._Activo; } set { this._Activo = value; } }
		[Column(Storage="_Contacto", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public XElement Contacto { get { return this._Contacto; } set { this._Contacto = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		/// <summary>
		/// The user is the parent here; the password row carries Username as its own key, and
		/// UsuarioPassword declares no association back to the user.
		/// </summary>
		[Association(Name="Usuario_UsuarioPassword", Storage="_UsuarioPassword", ThisKey="Username", OtherKey="Username", IsUnique=true, IsForeignKey=false)]
		public UsuarioPassword UsuarioPassword
		{
			get { return this._UsuarioPassword.Entity; }
			set
			{
				this._UsuarioPassword.Entity = value;
				// Only the user's current Username is copied, so set Username before assigning the
				// password; a later change to the user's Username is not carried over.
				if (value != null) value.Username = this._Username;
			}
		}
		[Association(Name="Usuario_SucursalUsuario", Storage="_SucursalUsuarios", ThisKey="Username", OtherKey="Username")]
		public EntitySet<SucursalUsuario> SucursalUsuarios { get { return this._SucursalUsuarios; } set { this._SucursalUsuarios.Assign(value); } }
	}

	[Table(Name="dbo.UsuarioPasswords")]
	public partial class UsuarioPassword
	{
		private string _Username;
		private string _Password;
		private bool _Activo;
		private DateTime _FechaCreacion;
		private DateTime? _FechaIngreso;

		[Column(Storage="_Username", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Username { get { return this._Username; } set { this._Username = value; } }
		[Column(Storage="_Password", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Password { get { return this._Password; } set { this._Password = value; } }
		[Column(Storage="_Activo", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Activo { get { return this._Activo; } set { this._Activo = value; } }
		[Column(Storage="_FechaCreacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaCreacion { get { return this._FechaCreacion; } set { this._FechaCreacion = value; } }
		[Column(Storage="_FechaIngreso", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? FechaIngreso { get { return this._FechaIngreso; } set { this._FechaIngreso = value; } }
	}

	[Table(Name="dbo.SucursalUsuarios")]
	public partial class SucursalUsuario
	{
		private string _RFC;
		private short _IDSucursal;
		private string _Username;
		private string _IDRol;
		private DateTime _FechaModificacion;
		private EntityRef<Sucursale> _Sucursale;
		private EntityRef<Usuario> _Usuario;

		/// <summary>
		/// A three-part key of RFC, IDSucursal and Username, so a user has at most one row, and
		/// thus one IDRol, per branch.
		/// </summary>
		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_Username", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Username { get { return this._Username; } set { this._Username = value; } }
		[Column(Storage="_IDRol", DbType="NVarChar(20)", UpdateCheck=UpdateCheck.Never)]
		public string IDRol { get { return this._IDRol; } set { this._IDRol = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		[Association(Name="Sucursale_SucursalUsuario", Storage="_Sucursale", ThisKey="RFC,IDSucursal", OtherKey="RFC,IDSucursal", IsForeignKey=true)]
		public Sucursale Sucursale
		{
			get { return this._Sucursale.Entity; }
			set
			{
				// One-directional: Sucursale declares no collection of these rows, so only the key
				// columns are copied, and null resets RFC to null and IDSucursal to 0.
				this._Sucursale.Entity = value;
				this._RFC = (value != null) ? value.RFC : default(string);
				this._IDSucursal = (value != null) ? value.IDSucursal : default(short);
			}
		}
		[Association(Name="Usuario_SucursalUsuario", Storage="_Usuario", ThisKey="Username", OtherKey="Username", IsForeignKey=true)]
		public Usuario Usuario
		{
			get { return this._Usuario.Entity; }
			set
			{
				Usuario previousValue = this._Usuario.Entity;
				// The same guard as the one-to-one setters; the collection callbacks triggered by
				// Remove and Add re-enter this setter and stop here.
				if (previousValue != value || !this._Usuario.HasLoadedOrAssignedValue)
				{
					if (previousValue != null)
					{
						this._Usuario.Entity = null;
						// The field is nulled before Remove, so the detach callback's Usuario =
						// null finds previousValue null and does nothing.
						previousValue.SucursalUsuarios.Remove(this);
					}
					this._Usuario.Entity = value;
					// Add triggers the attach callback, which assigns this same user back;
					// previousValue now equals value, so that nested call is a no-op.
					if (value != null) value.SucursalUsuarios.Add(this);
					// Username is part of the primary key, so moving the row to another user
					// rewrites its key.
					this._Username = (value != null) ? value.Username : default(string);
				}
			}
		}
	}

	[Table(Name="dbo.SucursalCertificados")]
	public partial class SucursalCertificado
	{
		/// <summary>
		/// The key matches a branch's key, but no association to Sucursale is declared, so nothing
		/// here links a certificate to its branch object.
		/// </summary>
		private string _RFC;
		private short _IDSucursal;
		private DateTime _Vigencia;

		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_Vigencia", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime Vigencia { get { return this._Vigencia; } set { this._Vigencia = value; } }
	}
}

#pragma warning restore 1591
