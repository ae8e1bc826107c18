using System;
using System.Security.Permissions;

namespace Prilelix.DAL.Framework.Text
{

	#region TextStyle Enum
	/// <summary>
	/// This <see langword="TextStyle"/> enumeration specifies the type text-style of 
	/// string to convert.  
	/// The possbile values are:
	/// TextRandom, 
	/// TextCapital
	/// TextSmall
	/// </summary>
    public enum TextStyle
    {
        /// <summary>
        /// Random text type (Upper and Lower case)
        /// </summary>
        TextRandom = 1,
        /// <summary>
        /// All Capitals text type (Upper case only)
        /// </summary>
        TextCapital = 2,
        /// <summary>
        /// All small text type (Lower case only)
        /// </summary>
        TextSmall = 3
    }
	#endregion
}
