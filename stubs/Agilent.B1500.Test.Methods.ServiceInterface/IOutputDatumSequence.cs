// Stand-in for the application's test-method service interface: the ordered output parameters of a test
// (scalar outputs, or the vector data of the list display).
namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public interface IOutputDatumSequence
	{
		int Count { get; }
		int MaxCount { get; }
		IOutputDatum this[int index] { get; }

		IOutputDatum Add();
		void Remove(IOutputDatum item);
		void Move(IOutputDatum item, int offset);
	}
}
