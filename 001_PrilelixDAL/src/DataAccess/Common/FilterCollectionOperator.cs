using System;

namespace Prilelix.DAL.DataAccess.Common 
{
	/// <summary>
	/// Lists the operators that can be used in filter collections.
	/// </summary>
	[Serializable]
	public enum FilterCollectionOperator 
	{
		/// <summary>
		/// Add the filter to the criteria.
		/// </summary>
		And,
		
		/// <summary>
		/// Add the filter or ignore it.
		/// </summary>
		Or,

		/// <summary>
		/// Another name of And, as the program reads it.
		/// </summary>
		AND = And,
	}
}
