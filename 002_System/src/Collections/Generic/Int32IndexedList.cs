/*
 * Keeps each item's Position in step with its place in the list, offset by the BasePosition given
 * at construction.
 */
using System;

namespace System.Collections.Generic {
	public class Int32IndexedList<T> : IndexedList<T> where T : IListItem<Int32> {

		public Int32IndexedList(Int32 basePosition) => this.BasePosition = basePosition;

		public Int32 BasePosition { get; }


		public override void Add(T item) {
			base.Add(item);
			// Position is set after base.Add, from the new count: with BasePosition 1, the third
			// item added gets 3.
			item.Position = this.Count - 1 + this.BasePosition;
		}

		protected override void RebuildIndex() {
			this.index.Clear();
			for (Int32 i = 0; i < this.list.Count; i++) {
				this.index.Add(this.list[i], i);
				T item = this.list[i];
				item.Position = i + this.BasePosition;
			}
		}
	}
}
