/*
 * Defines two row shapes that LINQ to SQL fills from query results, one instance per row, with the
 * same set of columns. BusquedaComprobantesIntegraResult adds an ID column, lets FOLIO_FISCAL be
 * null and declares a shorter RAZON_SOCIAL. Each property's Storage names its private field, so
 * the mapper can write that field directly. Each setter assigns only when the new value differs
 * from the stored one.
 */
#pragma warning disable 1591

namespace Core.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	/// <summary>
	/// Each instance is one result row. The public parameterless constructor lets LINQ to SQL
	/// create the object before it fills the mapped members.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisibleAttribute(true)]
	public class BusquedaComprobantesResult
	{
		
		/// <summary>
		/// These are the backing fields named by each column's Storage. Value-type fields such as
		/// _FOLIO, _FECHA and _IMPORTE hold their defaults until a row is loaded.
		/// </summary>
		private string _RFC;
		
		private string _RAZON_SOCIAL;
		
		private string _SERIE;
		
		private long _FOLIO;
		
		private string _FOLIO_FISCAL;
		
		private System.DateTime _FECHA;
		
		private decimal _IMPORTE;
		
		private string _COMPROBANTE;
		
		private string _ESTATUS;
		
		private string _DETALLE_ESTATUS;
		
		public BusquedaComprobantesResult()
		{
		}
		
		/// <summary>
		/// Char(13) is fixed width, so SQL Server returns shorter values padded with trailing
		/// spaces. CanBeNull=false marks the column as never null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RFC", DbType="Char(13) NOT NULL", CanBeNull=false)]
		public string RFC
		{
			get
			{
				return this._RFC;
			}
			set
			{
				// String != compares contents, so assigning an equal string leaves the field
				// untouched. No change notification exists here, so skipping the assignment is the
				// only effect.
				if ((this._RFC != value))
				{
					this._RFC = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RAZON_SOCIAL", DbType="VarChar(400) NOT NULL", CanBeNull=false)]
		public string RAZON_SOCIAL
		{
			get
			{
				return this._RAZON_SOCIAL;
			}
			set
			{
				if ((this._RAZON_SOCIAL != value))
				{
					this._RAZON_SOCIAL = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SERIE", DbType="VarChar(25)")]
		public string SERIE
		{
			get
			{
				return this._SERIE;
			}
			set
			{
				if ((this._SERIE != value))
				{
					this._SERIE = value;
				}
			}
		}
		
		/// <summary>
		/// BigInt matches the 64-bit long. The property type has no null, so the column must always
		/// deliver a value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FOLIO", DbType="BigInt NOT NULL")]
		public long FOLIO
		{
			get
			{
				return this._FOLIO;
			}
			set
			{
				if ((this._FOLIO != value))
				{
					this._FOLIO = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FOLIO_FISCAL", DbType="VarChar(36) NOT NULL", CanBeNull=false)]
		public string FOLIO_FISCAL
		{
			get
			{
				return this._FOLIO_FISCAL;
			}
			set
			{
				if ((this._FOLIO_FISCAL != value))
				{
					this._FOLIO_FISCAL = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FECHA", DbType="DateTime NOT NULL")]
		public System.DateTime FECHA
		{
			get
			{
				return this._FECHA;
			}
			set
			{
				if ((this._FECHA != value))
				{
					this._FECHA = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(20,6) keeps six fractional digits. For example, 1234.5 comes back as
		/// 1234.500000, and .NET decimal keeps that scale.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IMPORTE", DbType="Decimal(20,6) NOT NULL")]
		public decimal IMPORTE
		{
			get
			{
				return this._IMPORTE;
			}
			set
			{
				if ((this._IMPORTE != value))
				{
					this._IMPORTE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPROBANTE", DbType="VarChar(30) NOT NULL", CanBeNull=false)]
		public string COMPROBANTE
		{
			get
			{
				return this._COMPROBANTE;
			}
			set
			{
				if ((this._COMPROBANTE != value))
				{
					this._COMPROBANTE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ESTATUS", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string ESTATUS
		{
			get
			{
				return this._ESTATUS;
			}
			set
			{
				if ((this._ESTATUS != value))
				{
					this._ESTATUS = value;
				}
			}
		}
		
		/// <summary>
		/// Name is bracketed because the database column contains a space, which the property name
		/// replaces with an underscore.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[DETALLE ESTATUS]", Storage="_DETALLE_ESTATUS", DbType="VarChar(30)")]
		public string DETALLE_ESTATUS
		{
			get
			{
				return this._DETALLE_ESTATUS;
			}
			set
			{
				if ((this._DETALLE_ESTATUS != value))
				{
					this._DETALLE_ESTATUS = value;
				}
			}
		}
	}

	/// <summary>
	/// This has the same row shape as BusquedaComprobantesResult plus ID. Here RAZON_SOCIAL is
	/// declared VarChar(200) and FOLIO_FISCAL may be null, so code reading this class must handle a
	/// null FOLIO_FISCAL.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisibleAttribute(true)]
	public class BusquedaComprobantesIntegraResult
	{
		
		private string _RFC;
		
		private string _RAZON_SOCIAL;
		
		private string _SERIE;
		
		private long _FOLIO;
		
		private string _FOLIO_FISCAL;
		
		private System.DateTime _FECHA;
		
		private decimal _IMPORTE;
		
		private string _COMPROBANTE;
		
		private string _ESTATUS;
		
		private string _ID;

        private string _DETALLE_ESTATUS;
		
		public BusquedaComprobantesIntegraResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RFC", DbType="Char(13) NOT NULL", CanBeNull=false)]
		public string RFC
		{
			get
			{
				return this._RFC;
			}
			set
			{
				if ((this._RFC != value))
				{
					this._RFC = value;
					} 
			}
		}
		
		/// <summary>
		/// The declared length differs from the VarChar(400) used in BusquedaComprobantesResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RAZON_SOCIAL", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string RAZON_SOCIAL
		{
			get
			{
				return this._RAZON_SOCIAL;
			}
			set
			{
				if ((this._RAZON_SOCIAL != value))
				{
					this._RAZON_SOCIAL = value;
					} 
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SERIE", DbType="VarChar(25)")]
		public string SERIE
		{
			get
			{
				return this._SERIE;
			}
			set
			{
				if ((this._SERIE != value))
				{
					this._SERIE = value;
					} 
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FOLIO", DbType="BigInt NOT NULL")]
		public long FOLIO
		{
			get
			{
				return this._FOLIO;
			}
			set
			{
				if ((this._FOLIO != value))
				{
					this._FOLIO = value;
					} 
			}
		}
		
		/// <summary>
		/// Unlike the other class, CanBeNull is left at its default and NOT NULL is absent, so this
		/// property can be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FOLIO_FISCAL", DbType="VarChar(36)")]
		public string FOLIO_FISCAL
		{
			get
			{
				return this._FOLIO_FISCAL;
			}
			set
			{
				if ((this._FOLIO_FISCAL != value))
				{
					this._FOLIO_FISCAL = value;
					} 
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FECHA", DbType="DateTime NOT NULL")]
		public System.DateTime FECHA
		{
			get
			{
				return this._FECHA;
			}
			set
			{
				if ((this._FECHA != value))
				{
					this._FECHA = value;
					} 
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IMPORTE", DbType="Decimal(20,6) NOT NULL")]
		public decimal IMPORTE
		{
			get
			{
				return this._IMPORTE;
			}
			set
			{
				if ((this._IMPORTE != value))
				{
					this._IMPORTE = value;
					} 
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPROBANTE", DbType="VarChar(30) NOT NULL", CanBeNull=false)]
		public string COMPROBANTE
		{
			get
			{
				return this._COMPROBANTE;
			}
			set
			{
				if ((this._COMPROBANTE != value))
				{
					this._COMPROBANTE = value;
					} 
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ESTATUS", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string ESTATUS
		{
			get
			{
				return this._ESTATUS;
			}
			set
			{
				if ((this._ESTATUS != value))
				{
					this._ESTATUS = value;
				}
			}
		}

		/// <summary>
		/// This extra column is absent from BusquedaComprobantesResult. It holds up to 500
		/// characters and is nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="VarChar(500)")]
		public string ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		/// <summary>
		/// This uses the same bracketed, space-containing column name as the other class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[DETALLE ESTATUS]", Storage="_DETALLE_ESTATUS", DbType="VarChar(30)")]
		public string DETALLE_ESTATUS
		{
			get
			{
				return this._DETALLE_ESTATUS;
			}
			set
			{
				if ((this._DETALLE_ESTATUS != value))
				{
					this._DETALLE_ESTATUS = value;
				}
			}
        }
	}
}
#pragma warning restore 1591
