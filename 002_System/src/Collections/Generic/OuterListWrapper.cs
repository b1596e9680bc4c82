/*
 * Presents a list of the base type Tout as a list of the derived type Tin, sharing the wrapped
 * list so changes show through both views.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Collections.Generic {
	public class OuterListWrapper<Tin, Tout> : IList<Tin> where Tin : Tout {

		private readonly IList<Tout> baseList;

		public OuterListWrapper(IList<Tout> list) => this.baseList = list;

		/// <summary>
		/// Writes need no cast, but reads cast to Tin, so reading an element that is not a Tin
		/// throws InvalidCastException.
		/// </summary>
		public Tin this[Int32 index] { get => (Tin)this.baseList[index]; set => this.baseList[index] = value; }

		public Int32 Count => this.baseList.Count;

		public Boolean IsReadOnly => this.baseList.IsReadOnly;

		public void Add(Tin item) => this.baseList.Add(item);
		public void Clear() => this.baseList.Clear();
		public Boolean Contains(Tin item) => this.baseList.Contains(item);
		public void CopyTo(Tin[] array, Int32 arrayIndex) => this.baseList.Cast<Tin>().ToArray().CopyTo(array, arrayIndex);
		/// <summary>
		/// Enumeration casts each element as it is reached and throws at the first one that is not
		/// a Tin. CopyTo casts all of them into a temporary array before copying any.
		/// </summary>
		public IEnumerator<Tin> GetEnumerator() => this.baseList.Cast<Tin>().GetEnumerator();
		public Int32 IndexOf(Tin item) => this.baseList.IndexOf(item);
		public void Insert(Int32 index, Tin item) => this.baseList.Insert(index, item);
		public Boolean Remove(Tin item) => this.baseList.Remove(item);
		public void RemoveAt(Int32 index) => this.baseList.RemoveAt(index);
		IEnumerator IEnumerable.GetEnumerator() => this.baseList.GetEnumerator();
	}
}
