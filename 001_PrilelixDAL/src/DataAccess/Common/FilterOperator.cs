using System;

namespace Prilelix.DAL.DataAccess.Common 
{
    /// <summary>
    /// Lists the different <see cref="Filter"/> types supported in <see cref="FilterBase"/>.
    /// </summary>
    [Serializable]
    public enum FilterOperator 
    {
        /// <summary>
        /// Compares a <see cref="Column"/> with a specific value for equality.
        /// </summary>
        Equals,
        
        /// <summary>
        /// Compares a <see cref="Column"/> with a specific value for inequality.
        /// </summary>
        NotEquals,
        
        /// <summary>
        /// Compares a <see cref="Column"/> with a specific value.  Returns <see langword="true"/>
        /// if the value in <see cref="Column"/> is less than the value.
        /// </summary>
        LessThan,
        
        /// <summary>
        /// Compares a <see cref="Column"/> with a specific value.  Returns <see langword="true"/>
        /// if the value in <see cref="Column"/> is less than or equal to the value.
        /// </summary>
        LessThanOrEquals,
        
        /// <summary>
        /// Compares a <see cref="Column"/> with a specific value.  Returns <see langword="true"/>
        /// if the value in <see cref="Column"/> is greater than the value.
        /// </summary>
        GreaterThan,
        
        /// <summary>
        /// Compares a <see cref="Column"/> with a specific value.  Returns <see langword="true"/>
        /// if the value in <see cref="Column"/> is greater than or equal to the value.
        /// </summary>
        GreaterThanOrEquals,
        
        /// <summary>
        /// Compares a <see cref="Column"/> with a partial match on the value.
        /// </summary>
        Like,
        
        /// <summary>
        /// Checks that the <see cref="Column"/> value is NULL.
        /// </summary>
        Is,
        
        /// <summary>
        /// Checks that the <see cref="Column"/> value is NOT NULL.
        /// </summary>
        IsNot,
        
        /// <summary>
        /// Compares a <see cref="Column"/> to a list of values and checks if the values are one
        /// of the values listed.
        /// </summary>
        In,
        
        /// <summary>
        /// Compares a <see cref="Column"/> to a list of values and checks if the values are not one
        /// of the values listed.
        /// </summary>
        NotIn,

        /// <summary>
        /// Other names of the operators above, as the program reads them.
        /// </summary>
        Equal = Equals, EqualTo = Equals, NotEqual = NotEquals, LessThanOrEqual = LessThanOrEquals,
        GreaterThanOrEqualTo = GreaterThanOrEquals, Inside = In
    }
}
