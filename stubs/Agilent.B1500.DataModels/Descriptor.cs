// Stand-in for the application's Agilent.B1500.DataModels assembly: a descriptor, equal to another of the same name.
namespace Agilent.B1500.DataModels
{
	public class Descriptor : IDescriptor
	{
		private readonly string name;
		private readonly string unit;

		public Descriptor(string name) : this(name, "")
		{
		}

		public Descriptor(string name, string unit)
		{
			this.name = name;
			this.unit = unit;
		}

		public string Name
		{
			get { return name; }
		}

		public string Unit
		{
			get { return unit; }
		}

		public override bool Equals(object obj)
		{
			IDescriptor other = obj as IDescriptor;
			return other != null && other.Name == name;
		}

		public override int GetHashCode()
		{
			return name == null ? 0 : name.GetHashCode();
		}

		public override string ToString()
		{
			return name;
		}
	}
}
