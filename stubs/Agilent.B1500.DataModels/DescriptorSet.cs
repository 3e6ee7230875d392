// Stand-in for the application's Agilent.B1500.DataModels assembly: an ordered set of descriptors.
using System.Collections.Generic;

namespace Agilent.B1500.DataModels
{
	public class DescriptorSet : IDescriptorSet
	{
		private readonly List<IDescriptor> items = new List<IDescriptor>();

		public DescriptorSet()
		{
		}

		public DescriptorSet(params string[] names)
		{
			foreach (string name in names)
			{
				Add(new Descriptor(name));
			}
		}

		public int Count
		{
			get { return items.Count; }
		}

		public IDescriptor this[int index]
		{
			get { return items[index]; }
		}

		public void Add(IDescriptor descriptor)
		{
			items.Add(descriptor);
		}

		public bool Contains(IDescriptor descriptor)
		{
			return items.Contains(descriptor);
		}

		public int IndexOf(IDescriptor descriptor)
		{
			return items.IndexOf(descriptor);
		}
	}
}
