/*
 * Maps users, their one-to-one password rows, their per-branch role rows, a separate
 * consultation-user table and a user activity log onto SQL Server tables for LINQ to SQL. Usuario
 * is the hub: its UsuarioPassword reference and its SucursalUsuarios set pair with the Usuario
 * reference on each child. Those paired setters update both ends, so a link made from either side
 * is visible from the other. Child setters also copy the parent's key into their own key fields,
 * so the foreign key written on submit follows the assigned object. UsuariosConsulta and
 * MovimientosUsuario have no associations.
 */
#pragma warning disable 1591

// Entity classes of FenixDataClassesDataContext (LINQ to SQL attribute mapping): user, password and user-branch tables.
// Each class carries the columns and associations the code reads or writes; key columns come
// from the lookups the inserts, updates and deletes use. Non-key columns use UpdateCheck.Never,
// so updates and deletes are matched on the key alone.
namespace Core.DAL
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Xml.Linq;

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

		public Usuario()
		{
			// The callbacks run when a row enters or leaves the set and point that row's Usuario
			// at this user or clear it. That means adding through the collection also fills the
			// child's Username key.
			this._SucursalUsuarios = new EntitySet<SucursalUsuario>(attach_SucursalUsuarios, detach_SucursalUsuarios);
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
		/// IsForeignKey=false means the Username key is stored on UsuarioPassword, so this setter
		/// only links objects and never writes a key. IsUnique allows at most one password row per
		/// user.
		/// </summary>
		[Association(Name="Usuario_UsuarioPassword", Storage="_UsuarioPassword", ThisKey="Username", OtherKey="Username", IsUnique=true, IsForeignKey=false)]
		public UsuarioPassword UsuarioPassword
		{
			get { return this._UsuarioPassword.Entity; }
			set
			{
				UsuarioPassword previousValue = this._UsuarioPassword.Entity;
				// The HasLoadedOrAssignedValue test lets a null assignment go through on a
				// reference that was never set, so the other side is still updated. When the new
				// value equals the current one, the setter does nothing, and this is what ends the
				// back-and-forth calls between the two setters.
				if (previousValue != value || !this._UsuarioPassword.HasLoadedOrAssignedValue)
				{
					if (previousValue != null)
					{
						// This side is cleared before the old password is told to drop its user.
						// When that setter calls back here with null, it finds null already stored
						// and returns; without this order the two setters would recurse.
						this._UsuarioPassword.Entity = null;
						previousValue.Usuario = null;
					}
					this._UsuarioPassword.Entity = value;
					if (value != null)
					{
						// For example, with u linked to p, u.UsuarioPassword = q unlinks p
						// (p.Username becomes null) and then sets q.Usuario = u. That call copies
						// u.Username into q and calls back here with q, which matches and stops.
						value.Usuario = this;
					}
				}
			}
		}
		[Association(Name="Usuario_SucursalUsuario", Storage="_SucursalUsuarios", ThisKey="Username", OtherKey="Username")]
		public EntitySet<SucursalUsuario> SucursalUsuarios { get { return this._SucursalUsuarios; } set { this._SucursalUsuarios.Assign(value); } }

		private void attach_SucursalUsuarios(SucursalUsuario entity) { entity.Usuario = this; }
		private void detach_SucursalUsuarios(SucursalUsuario entity) { entity.Usuario = null; }
	}

	[Table(Name="dbo.UsuarioPasswords")]
	public partial class UsuarioPassword
	{
		private string _Username;
		private string _Password;
		private bool _Activo;
		private DateTime _FechaCreacion;
		private DateTime? _FechaIngreso;
		private EntityRef<Usuario> _Usuario;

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
		/// <summary>
		/// This is the foreign-key side: the setter below keeps _Username equal to the assigned
		/// user's key.
		/// </summary>
		[Association(Name="Usuario_UsuarioPassword", Storage="_Usuario", ThisKey="Username", OtherKey="Username", IsForeignKey=true)]
		public Usuario Usuario
		{
			get { return this._Usuario.Entity; }
			set
			{
				Usuario previousValue = this._Usuario.Entity;
				if (previousValue != value || !this._Usuario.HasLoadedOrAssignedValue)
				{
					if (previousValue != null)
					{
						this._Usuario.Entity = null;
						previousValue.UsuarioPassword = null;
					}
					this._Usuario.Entity = value;
					if (value != null)
					{
						value.UsuarioPassword = this;
						// The key is copied from the object so that a password linked to a new,
						// unsaved user is inserted with that user's Username.
						this._Username = value.Username;
					}
					else
					{
						// Unlinking resets the primary key to null, so a password detached from
						// its user no longer carries a Username until it is linked again.
						this._Username = default(string);
					}
				}
			}
		}
	}

	[Table(Name="dbo.UsuariosConsultas")]
	public partial class UsuariosConsulta
	{
		private string _Username;
		private string _RFC;
		private string _Nombre;
		private string _Password;
		private bool _Activo;
		private DateTime _FechaModificacion;

		[Column(Storage="_Username", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Username { get { return this._Username; } set { this._Username = value; } }
		[Column(Storage="_RFC", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_Nombre", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Nombre { get { return this._Nombre; } set { this._Nombre = value; } }
		[Column(Storage="_Password", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Password { get { return this._Password; } set { this._Password = value; } }
		[Column(Storage="_Activo", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Activo { get { return this._Activo; } set { this._Activo = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.UsuarioProveedores")]
	public partial class UsuarioProveedore
	{
	}

	[Table(Name="dbo.MovimientosUsuarios")]
	public partial class MovimientosUsuario
	{
		private int _ID;
		private string _Username;
		private string _Descripcion;
		private DateTime _Fecha;

		/// <summary>
		/// The identity value is produced by the database on insert, and AutoSync.OnInsert writes
		/// it back into ID after SubmitChanges. Any value set before insert is not what gets
		/// stored.
		/// </summary>
		[Column(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get { return this._ID; } set { this._ID = value; } }
		[Column(Storage="_Username", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string Username { get { return this._Username; } set { this._Username = value; } }
		[Column(Storage="_Descripcion", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		[Column(Storage="_Fecha", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime Fecha { get { return this._Fecha; } set { this._Fecha = value; } }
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
		/// RFC, IDSucursal and Username together form the key, so a user has at most one row, and
		/// therefore one IDRol, per branch.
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
				Sucursale previousValue = this._Sucursale.Entity;
				if (previousValue != value || !this._Sucursale.HasLoadedOrAssignedValue)
				{
					// Unlike the Usuario reference, this setter updates only this side and touches
					// no collection on the branch object. It copies both parts of the branch's
					// composite key, or resets them to null and 0 on null.
					this._Sucursale.Entity = value;
					if (value != null)
					{
						this._RFC = value.RFC;
						this._IDSucursal = value.IDSucursal;
					}
					else
					{
						this._RFC = default(string);
						this._IDSucursal = default(short);
					}
				}
			}
		}
		[Association(Name="Usuario_SucursalUsuario", Storage="_Usuario", ThisKey="Username", OtherKey="Username", IsForeignKey=true)]
		public Usuario Usuario
		{
			get { return this._Usuario.Entity; }
			set
			{
				Usuario previousValue = this._Usuario.Entity;
				if (previousValue != value || !this._Usuario.HasLoadedOrAssignedValue)
				{
					if (previousValue != null)
					{
						this._Usuario.Entity = null;
						// Remove triggers the old user's detach callback, which sets this Usuario
						// to null. Because the reference was already cleared just above, that
						// nested call sees no change and returns.
						previousValue.SucursalUsuarios.Remove(this);
					}
					this._Usuario.Entity = value;
					if (value != null)
					{
						// Add triggers attach, which assigns this same user back. The setter finds
						// the value already stored and stops, and then the Username key is copied
						// from the new user.
						value.SucursalUsuarios.Add(this);
						this._Username = value.Username;
					}
					else
					{
						this._Username = default(string);
					}
				}
			}
		}
	}
}
