// Stand-in for the application's Agilent.B1500.Test.Methods.ServiceInterface assembly: the Y axes of an XY graph.
// Add appends an axis made by the given factory (refused at MaxCount); Move shifts an axis by an offset.
using System;
using System.Collections.Generic;

namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public class AxisDatumDefinitionSequence : IAxisDatumDefinitionSequence
	{
		private readonly List<IAxisDatumDefinition> items;
		private readonly int maxCount;
		private readonly Func<IAxisDatumDefinition> create;

		public AxisDatumDefinitionSequence(int maxCount, Func<IAxisDatumDefinition> create, params IAxisDatumDefinition[] items)
		{
			this.maxCount = maxCount;
			this.create = create;
			this.items = new List<IAxisDatumDefinition>(items);
		}

		public int Count
		{
			get { return items.Count; }
		}

		public int MaxCount
		{
			get { return maxCount; }
		}

		public IAxisDatumDefinition this[int index]
		{
			get { return items[index]; }
		}

		public IAxisDatumDefinition Add()
		{
			if (items.Count >= maxCount)
			{
				throw new InvalidOperationException("at most " + maxCount + " axes");
			}
			IAxisDatumDefinition item = create();
			items.Add(item);
			return item;
		}

		public void Remove(IAxisDatumDefinition item)
		{
			items.Remove(item);
		}

		public void Move(IAxisDatumDefinition item, int offset)
		{
			int index = items.IndexOf(item);
			if (index < 0 || index + offset < 0 || index + offset >= items.Count)
			{
				throw new ArgumentOutOfRangeException("offset");
			}
			items.RemoveAt(index);
			items.Insert(index + offset, item);
		}
	}
}
