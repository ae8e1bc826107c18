/*
 * Represents a single condition made of a column, a comparison operator and a value to compare
 * against. Equality is based on those values, so IndexOf and Remove on a filter list can find a
 * matching condition.
 */
using System;

namespace Prilelix.DAL.DataAccess.Common
{
    [Serializable]
    public sealed class FilterColumn : IFilter
    {
        #region Members
        private ProviderColumn filterColumn;
        private FilterOperator filterOperator;
        private object filterValue;
        #endregion

        #region .ctor
        public FilterColumn()
        {
        }

        public FilterColumn(ProviderColumn column, FilterOperator filterOperator, object filterValue)
        {
            filterColumn = column;
            this.filterOperator = filterOperator;
            this.filterValue = filterValue;
        }
        #endregion

        #region Public properties
        public FilterOperator FilterOperator
        {
            get { return filterOperator; }
            set { filterOperator = value; }
        }

        public object FilterValue
        {
            get { return filterValue; }
            set { filterValue = value; }
        }

        public ProviderColumn Column
        {
            get { return filterColumn; }
            set { filterColumn = value; }
        }

        public override bool Equals(object obj)
        {
            // The column is compared through ProviderColumn.Equals, which checks table, name and
            // type. The value is compared through its own Equals, so a boxed int 5 does not match
            // a boxed long 5.
            if(obj == null || !obj.GetType().Equals(this.GetType()))
                return false;

            bool result = true;
            FilterColumn fc = (FilterColumn)(obj);

            result = result && object.Equals(fc.filterColumn, this.filterColumn);
            result = result && fc.FilterOperator == this.FilterOperator;
            result = result && object.Equals(fc.FilterValue, this.FilterValue);

            return result;
        }

        public override int GetHashCode()
        {
            // Bitwise OR of the three hashes, with a null column or value counting as 0. Equal
            // conditions always get equal hashes, but OR only accumulates set bits, so many
            // unequal conditions collide.
            return
                (this.filterColumn == null ? 0 : this.filterColumn.GetHashCode()) |
                this.filterOperator.GetHashCode() |
                (this.filterValue == null ? 0 : this.filterValue.GetHashCode());
        }
        #endregion
    }
}
