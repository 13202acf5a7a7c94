/*
 * Maps payments, their per-document lines, per-document balances and branch bank accounts for LINQ
 * to SQL. SucursalPago and SucursalPagosDocumentosRel form a one-to-many pair joined on IdPago.
 * The parent's EntitySet callbacks and the child's SucursalPago setter keep both sides and the
 * foreign key in step, whichever side is changed. SucursalPagosPendiente and
 * SucursalCuentasBancaria have no association here.
 */
#pragma warning disable 1591

// Entity classes of Fenix33DataClassesDataContext (LINQ to SQL attribute mapping): payment receipts (REP), pending balances and bank accounts.
// Tables shared with Core.DAL keep that side's names, keys and column types; each class
// carries the columns the DAL33 code reads or writes. Non-key columns use UpdateCheck.Never.
namespace Core.DAL33
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[Table(Name="dbo.SucursalPagos")]
	public partial class SucursalPago
	{
		/// <summary>
		/// Generated by the database. A new instance reads 0 until SubmitChanges inserts the row
		/// and copies the IDENTITY value back.
		/// </summary>
		private int _IdPago;
		private string _UUIDPago;
		private bool _Estatus;
		private DateTime _FechaModificacion;
		/// <summary>
		/// Created in the constructor and never replaced, since the property setter uses Assign, so
		/// it is not null.
		/// </summary>
		private EntitySet<SucursalPagosDocumentosRel> _SucursalPagosDocumentosRels;

		public SucursalPago()
		{
			// These callbacks run when a line is added to or removed from the set. They point the
			// line's SucursalPago at this payment or clear it, which in turn sets or zeroes the
			// line's IdPago.
			this._SucursalPagosDocumentosRels = new EntitySet<SucursalPagosDocumentosRel>(e => e.SucursalPago = this, e => e.SucursalPago = null);
		}

		[Column(Storage="_IdPago", DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdPago { get { return this._IdPago; } set { this._IdPago = value; } }
		[Column(Storage="_UUIDPago", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string UUIDPago { get { return this._UUIDPago; } set { this._UUIDPago = value; } }
		[Column(Storage="_Estatus", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Estatus { get { return this._Estatus; } set { this._Estatus = value; } }
		/// <summary>
		/// A new instance holds DateTime.MinValue, which SQL datetime cannot store, so this must be
		/// set before insert.
		/// </summary>
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		/// <summary>
		/// Assign copies the given lines into the existing set rather than swapping the reference,
		/// so the callbacks fire for each line.
		/// </summary>
		[Association(Name="SucursalPago_SucursalPagosDocumentosRel", Storage="_SucursalPagosDocumentosRels", ThisKey="IdPago", OtherKey="IdPago")]
		public EntitySet<SucursalPagosDocumentosRel> SucursalPagosDocumentosRels { get { return this._SucursalPagosDocumentosRels; } set { this._SucursalPagosDocumentosRels.Assign(value); } }
	}

	[Table(Name="dbo.SucursalPagosDocumentosRels")]
	public partial class SucursalPagosDocumentosRel
	{
		private int _IdPago;
		private string _UUIDRelacionado;
		private decimal? _SaldoPagado;
		private bool _Estatus;
		private DateTime _FechaModificacion;
		private EntityRef<SucursalPago> _SucursalPago;

		[Column(Storage="_IdPago", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IdPago { get { return this._IdPago; } set { this._IdPago = value; } }
		/// <summary>
		/// With IdPago this forms the composite key: one row per payment and related document, so
		/// the same document twice under one payment collides.
		/// </summary>
		[Column(Storage="_UUIDRelacionado", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string UUIDRelacionado { get { return this._UUIDRelacionado; } set { this._UUIDRelacionado = value; } }
		[Column(Storage="_SaldoPagado", DbType="Decimal(18,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? SaldoPagado { get { return this._SaldoPagado; } set { this._SaldoPagado = value; } }
		[Column(Storage="_Estatus", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Estatus { get { return this._Estatus; } set { this._Estatus = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
		[Association(Name="SucursalPago_SucursalPagosDocumentosRel", Storage="_SucursalPago", ThisKey="IdPago", OtherKey="IdPago", IsForeignKey=true)]
		public SucursalPago SucursalPago
		{
			get { return this._SucursalPago.Entity; }
			set
			{
				// Reading Entity may load the current parent through the association before it is
				// compared.
				SucursalPago previousValue = this._SucursalPago.Entity;
				// Trace for line.SucursalPago = p when no parent is set yet. The test passes and
				// Entity becomes p. Then Add fires the callback, which calls this setter again
				// with p. This time previousValue equals value and a value is assigned, so the
				// nested call does nothing.
				if (previousValue != value || !this._SucursalPago.HasLoadedOrAssignedValue)
				{
					if (previousValue != null)
					{
						// Cleared before Remove: Remove fires the detach callback, which sets
						// SucursalPago to null, and with Entity already null that nested call
						// changes nothing.
						this._SucursalPago.Entity = null;
						previousValue.SucursalPagosDocumentosRels.Remove(this);
					}
					this._SucursalPago.Entity = value;
					if (value != null) value.SucursalPagosDocumentosRels.Add(this);
					// Copies the parent's key at assignment time. For a parent not yet inserted
					// this is 0, and SubmitChanges carries the generated key over after inserting
					// the parent. Assigning null zeroes IdPago.
					this._IdPago = (value != null) ? value.IdPago : default(int);
				}
			}
		}
	}

	[Table(Name="dbo.SucursalPagosPendientes")]
	public partial class SucursalPagosPendiente
	{
		private string _UUIDRelacionado;
		private decimal _SaldoPagado;
		private decimal _SaldoPendiente;
		private int _Parcialidad;
		private bool _Liquidado;
		private bool _Estatus;
		private DateTime _FechaModificacion;

		/// <summary>
		/// The only key, so this table holds one row per UUIDRelacionado, whatever the payment.
		/// </summary>
		[Column(Storage="_UUIDRelacionado", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string UUIDRelacionado { get { return this._UUIDRelacionado; } set { this._UUIDRelacionado = value; } }
		/// <summary>
		/// Both balances are NOT NULL with six decimal places, and each starts at 0 on a new
		/// instance.
		/// </summary>
		[Column(Storage="_SaldoPagado", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal SaldoPagado { get { return this._SaldoPagado; } set { this._SaldoPagado = value; } }
		[Column(Storage="_SaldoPendiente", DbType="Decimal(18,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal SaldoPendiente { get { return this._SaldoPendiente; } set { this._SaldoPendiente = value; } }
		[Column(Storage="_Parcialidad", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Parcialidad { get { return this._Parcialidad; } set { this._Parcialidad = value; } }
		[Column(Storage="_Liquidado", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Liquidado { get { return this._Liquidado; } set { this._Liquidado = value; } }
		[Column(Storage="_Estatus", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Estatus { get { return this._Estatus; } set { this._Estatus = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}

	[Table(Name="dbo.SucursalCuentasBancarias")]
	public partial class SucursalCuentasBancaria
	{
		private string _RFC;
		private short _IDSucursal;
		private string _IDCuenta;
		private string _RFCBanco;
		private string _NombreBanco;
		private string _NoCuenta;
		private bool _EsCliente;
		private DateTime _FechaModificacion;

		/// <summary>
		/// First part of a three-part key with IDSucursal and IDCuenta. An update finds the row
		/// only by all three together.
		/// </summary>
		[Column(Storage="_RFC", DbType="NVarChar(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RFC { get { return this._RFC; } set { this._RFC = value; } }
		[Column(Storage="_IDSucursal", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short IDSucursal { get { return this._IDSucursal; } set { this._IDSucursal = value; } }
		[Column(Storage="_IDCuenta", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IDCuenta { get { return this._IDCuenta; } set { this._IDCuenta = value; } }
		[Column(Storage="_RFCBanco", DbType="NVarChar(13)", UpdateCheck=UpdateCheck.Never)]
		public string RFCBanco { get { return this._RFCBanco; } set { this._RFCBanco = value; } }
		[Column(Storage="_NombreBanco", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string NombreBanco { get { return this._NombreBanco; } set { this._NombreBanco = value; } }
		[Column(Storage="_NoCuenta", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string NoCuenta { get { return this._NoCuenta; } set { this._NoCuenta = value; } }
		[Column(Storage="_EsCliente", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool EsCliente { get { return this._EsCliente; } set { this._EsCliente = value; } }
		[Column(Storage="_FechaModificacion", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime FechaModificacion { get { return this._FechaModificacion; } set { this._FechaModificacion = value; } }
	}
}

#pragma warning restore 1591
