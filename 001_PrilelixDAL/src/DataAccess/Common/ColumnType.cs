using System;

namespace Prilelix.DAL.DataAccess.Common 
{
    /// <summary>
    /// Lists the different <see cref="Column"/> types supported in <see cref="FilterBase"/>.
    /// </summary>
    [Serializable]
    public enum ColumnType
    {
        /// <summary>
        /// The <see cref="Column"/> contains a boolean field.
        /// </summary>
        Boolean,
        
        /// <summary>
        /// The <see cref="Column"/> contains a number.
        /// </summary>
        Numeric,
        
        /// <summary>
        /// The <see cref="Column"/> contains a string of alphanumeric characters.
        /// </summary>
        String,
        
        /// <summary>
        /// The <see cref="Column"/> contains a date / time value.
        /// </summary>
        DateTime,
        
        /// <summary>
        /// The <see cref="Column"/> contains a image.
        /// </summary>
        Image,
        
        /// <summary>
        /// The <see cref="Column"/> contains a GUID.
        /// </summary>
        Guid
    }
}
