// Stand-in for the application's Agilent.B1500.DataModels assembly: the candidates a descriptor is chosen from.
namespace Agilent.B1500.DataModels
{
	public interface IDescriptorSet
	{
		int Count { get; }
		IDescriptor this[int index] { get; }
		int IndexOf(IDescriptor descriptor);
	}
}
