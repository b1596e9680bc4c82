/*
 * A list that keeps a dictionary from each item to its position, so IndexOf and Contains need no
 * scan. Add appends to the index; an insert or a removal shifts positions, so the index is rebuilt.
 */
using System;

namespace System.Collections.Generic {
	public class IndexedList<T> : IList<T> {
		protected readonly List<T> list = new List<T>();
		protected readonly Dictionary<T, Int32> index = new Dictionary<T, Int32>();

		public Int32 Count => this.list.Count;

		public Boolean IsReadOnly => false;

		public T this[Int32 position] {
			get => this.list[position];
			set {
				this.list[position] = value;
				this.RebuildIndex();
			}
		}

		public virtual void Add(T item) {
			this.list.Add(item);
			this.index.Add(item, this.list.Count - 1);
		}

		public void Insert(Int32 position, T item) {
			this.list.Insert(position, item);
			this.RebuildIndex();
		}

		public Boolean Remove(T item) {
			Int32 position = this.IndexOf(item);
			if (position < 0) return false;
			this.RemoveAt(position);
			return true;
		}

		public void RemoveAt(Int32 position) {
			this.list.RemoveAt(position);
			this.RebuildIndex();
		}

		public void Clear() {
			this.list.Clear();
			this.index.Clear();
		}

		public Int32 IndexOf(T item) => item != null && this.index.TryGetValue(item, out Int32 position) ? position : -1;

		public Boolean Contains(T item) => this.IndexOf(item) >= 0;

		public void CopyTo(T[] array, Int32 arrayIndex) => this.list.CopyTo(array, arrayIndex);

		public IEnumerator<T> GetEnumerator() => this.list.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();

		protected virtual void RebuildIndex() {
			this.index.Clear();
			for (Int32 i = 0; i < this.list.Count; i++) this.index.Add(this.list[i], i);
		}
	}
}
