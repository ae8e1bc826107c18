using System;
using System.Security.Permissions;

namespace Prilelix.DAL.Framework.Text
{
	#region PaddingPosition Enum
	/// <summary>
	/// This <see langword="PaddingPosition"/> enumeration specifies whether padding 
	/// should be added on the left or right side of a string.
	/// </summary>
	public enum PaddingPosition
	{
        /// <summary>
        /// Pads to the left
        /// </summary>
		Left = 1,
        /// <summary>
        /// Pads to the right
        /// </summary>
		Right= 2,
    }
	#endregion
}
