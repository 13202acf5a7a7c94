/*
 * Holds one nullable integer that LINQ to SQL maps from a result column; the setter stores a value
 * only when it differs from the current one.
 */
#pragma warning disable 1591

namespace Core.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	[global::System.Runtime.InteropServices.ComVisibleAttribute(true)]
	public class BusquedaComprobantesCountResult
	{
		
		private System.Nullable<int> _Column1;
		
		public BusquedaComprobantesCountResult()
		{
		}
		
		/// <summary>
		/// The empty Name leaves the column unnamed, and the Int column can return NULL, hence the
		/// nullable storage.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="", Storage="_Column1", DbType="Int")]
		public System.Nullable<int> Column1
		{
			get
			{
				return this._Column1;
			}
			set
			{
				if ((this._Column1 != value))
				{
					this._Column1 = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
