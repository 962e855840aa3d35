/*
 * Adds sorting to BindingList so bound controls can request a sort; the chosen property and
 * direction are stored and the rows are reordered in place by a PropertyComparer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace BelviRo {
	public class SortableBindingList<T> : BindingList<T> {
		private bool sorted;
		private PropertyDescriptor sort_prop;
		private ListSortDirection  sort_dir;

		public SortableBindingList() : base() {}
		public SortableBindingList(IList<T> lst) : base(lst) {}
		
		protected override bool SupportsSortingCore {
			get {return true;}
		}
		protected override bool IsSortedCore {
			get {return sorted;}
		}
		protected override ListSortDirection SortDirectionCore {
			get {return sort_dir;}
		}
		protected override PropertyDescriptor SortPropertyCore {
			get {return sort_prop;}
		}
		/// <summary>
		/// Sorts only when the backing list is a List&lt;T&gt;; any other list passed to the IList
		/// constructor, such as an array, stays unsorted with IsSorted false. A Reset notification
		/// follows either way.
		/// </summary>
		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction) {
			sort_prop = prop; sort_dir = direction;
			List<T> lst = Items as List<T>;
			if(lst != null) {
				PropertyComparer<T> pc = new PropertyComparer<T>(prop, direction);
				lst.Sort(pc);
			}
			sorted = (lst != null);
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}
		/// <summary>
		/// Only the flag is cleared; the rows keep their sorted order.
		/// </summary>
		protected override void RemoveSortCore() {
			sorted = false;
		}
	}
}
