using System;

namespace Prilelix.DAL.DataAccess.Common 
{
	/// <summary>
	/// Lists the sort orders that can be used.
	/// </summary>
	[Serializable]
	public enum SortOrder 
	{
		/// <summary>
		/// Orders the records in ascending order.
		/// </summary>
		Ascending,
		
		/// <summary>
		/// Orders the records in descending order.
		/// </summary>
		Descending,

		/// <summary>
		/// Other names of the orders above, as the program reads them.
		/// </summary>
		Asc = Ascending, DESC = Descending,
	}
}
