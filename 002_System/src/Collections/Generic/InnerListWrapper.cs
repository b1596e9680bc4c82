/*
 * Presents a list of the derived type Tin as a list of its base type Tout. Every call is forwarded
 * to the wrapped list, so changes show through both views.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Collections.Generic {
	public class InnerListWrapper<Tin, Tout> : IList<Tout> where Tin : Tout {

		private readonly IList<Tin> baseList;

		public InnerListWrapper(IList<Tin> list) => this.baseList = list;

		/// <summary>
		/// Reads need no cast, but writes cast to Tin, so storing a Tout that is not a Tin throws
		/// InvalidCastException.
		/// </summary>
		public Tout this[Int32 index] { get => this.baseList[index]; set => this.baseList[index] = (Tin)value; }

		public Int32 Count => this.baseList.Count;

		public Boolean IsReadOnly => this.baseList.IsReadOnly;

		public void Add(Tout item) => this.baseList.Add((Tin)item);
		public void Clear() => this.baseList.Clear();
		/// <summary>
		/// Contains, IndexOf and Remove cast their argument the same way, so an item that is not a
		/// Tin throws instead of being reported as absent.
		/// </summary>
		public Boolean Contains(Tout item) => this.baseList.Contains((Tin)item);
		public void CopyTo(Tout[] array, Int32 arrayIndex) => this.baseList.Cast<Tout>().ToArray().CopyTo(array, arrayIndex);
		public IEnumerator<Tout> GetEnumerator() => this.baseList.Cast<Tout>().GetEnumerator();
		public Int32 IndexOf(Tout item) => this.baseList.IndexOf((Tin)item);
		public void Insert(Int32 index, Tout item) => this.baseList.Insert(index, (Tin)item);
		public Boolean Remove(Tout item) => this.baseList.Remove((Tin)item);
		public void RemoveAt(Int32 index) => this.baseList.RemoveAt(index);
		IEnumerator IEnumerable.GetEnumerator() => this.baseList.GetEnumerator();
	}
}
