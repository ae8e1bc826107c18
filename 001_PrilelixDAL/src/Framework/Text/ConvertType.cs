using System;
using System.Security.Permissions;

namespace Prilelix.DAL.Framework.Text
{

    #region ConvertType Enum
    /// <summary>
    /// This <see langword="ConvertType"/> enumeration specifies the type of string to convert.  
    /// </summary>
    public enum ConvertType
    {
        /// <summary>
        /// AlphaNumeric convert type.
        /// </summary>
        AlphaNumeric = 1,
        /// <summary>
        /// Numeric convert type.
        /// </summary>
        Numeric = 2,
        /// <summary>
        /// Text convert type.
        /// </summary>
        Text = 3,
    }
    #endregion
}
