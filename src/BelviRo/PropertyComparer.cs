/*
 * Orders two items by the value one property descriptor reads from each, using the non-generic
 * default comparer, where a null value sorts before any non-null one. The sign of the result is
 * flipped for descending order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace BelviRo
{
    /// <summary> Compares items by one property, for SortableBindingList. </summary>
    public class PropertyComparer<T> : IComparer<T>
    {
        private readonly PropertyDescriptor prop;
        private readonly ListSortDirection direction;

        public PropertyComparer(PropertyDescriptor prop, ListSortDirection direction)
        {
            this.prop = prop;
            this.direction = direction;
        }

        public int Compare(T x, T y)
        {
            int res = Comparer.Default.Compare(prop.GetValue(x), prop.GetValue(y));
            return direction == ListSortDirection.Ascending ? res : -res;
        }
    }
}
