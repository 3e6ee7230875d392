// Stand-in for the application's test-method model: an ordered list of model items holding at most MaxCount,
// new items made by the factory the caller gives. Base of the model's sequences (e.g. DatumAssignmentSequence).
using System;
using System.Collections.Generic;

namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public class ItemSequence<T> where T : class
	{
		private readonly List<T> items = new List<T>();
		private readonly int maxCount;
		private readonly Func<T> create;

		public ItemSequence(int maxCount, Func<T> create)
		{
			this.maxCount = maxCount;
			this.create = create;
		}

		public int Count
		{
			get { return items.Count; }
		}

		public int MaxCount
		{
			get { return maxCount; }
		}

		public T this[int index]
		{
			get { return items[index]; }
		}

		/// <summary>
		/// Appends a new item; InvalidOperationException at MaxCount.
		/// </summary>
		public T Add()
		{
			if (items.Count >= maxCount) throw new InvalidOperationException("The sequence holds its maximum number of items.");

			T item = create();
			items.Add(item);
			return item;
		}

		public void Remove(T item)
		{
			items.Remove(item);
		}

		/// <summary>
		/// Moves item by offset places (-1: one up, +1: one down); ArgumentOutOfRangeException past either end.
		/// </summary>
		public void Move(T item, int offset)
		{
			int from = items.IndexOf(item);
			int to = from + offset;
			if (from < 0 || to < 0 || to >= items.Count) throw new ArgumentOutOfRangeException("offset");

			items.RemoveAt(from);
			items.Insert(to, item);
		}
	}
}
