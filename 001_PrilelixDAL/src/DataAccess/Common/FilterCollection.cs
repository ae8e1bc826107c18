/*
 * Holds an ordered list of filters and the operators that join them, treating the operator at
 * position i as sitting between filter i and filter i+1. Equals compares both lists pairwise in
 * order. Remove drops a filter together with one adjacent operator so the two lists stay aligned.
 */
using System;
using System.Collections.Generic;

namespace Prilelix.DAL.DataAccess.Common
{
    [Serializable]
    public sealed class FilterCollection : IFilter
    {
        public List<IFilter> Filters
        {
            get { return filters; }
        }

        public List<FilterCollectionOperator> Operators
        {
            get { return operators; }
        }

        public override bool Equals(object obj)
        {
            FilterCollection fc = obj as FilterCollection;

            if (fc == null || Filters.Count != fc.Filters.Count)
                return false;

            if (Operators.Count != fc.Operators.Count)
                return false;

            for (int i = 0; i < Filters.Count; i++)
            {
                if (!Filters[i].Equals(fc.Filters[i]))
                    return false;
            }

            for (int i = 0; i < Operators.Count; i++)
            {
                if (!Operators[i].Equals(fc.Operators[i]))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// XOR ignores order, so filters [A,B] and [B,A] hash alike even though Equals tells them
        /// apart; equal collections still get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = Operators.Count;
            foreach (IFilter filter in Filters)
                hash ^= filter.GetHashCode();
            return hash;
        }

        private List<IFilter> filters = new List<IFilter>();
        private List<FilterCollectionOperator> operators = new List<FilterCollectionOperator>();

        public void Clear()
        {
            filters.Clear();
            operators.Clear();
        }

        public void Remove(FilterColumn column)
        {
            // Example: filters [A,B,C] with operators [x,y]; removing B finds index 1 and drops x,
            // leaving [A,C] joined by y. A column not in the list gives index -1, so nothing is
            // removed from either list.
            if (operators.Count > 0)
            {
                int index = filters.IndexOf(column);

                if (index == 0)
                    operators.RemoveAt(index);
                else if (index > 0)
                    operators.RemoveAt(index - 1);
            }

            filters.Remove(column);
        }
    }
}
