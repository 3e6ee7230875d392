// Stand-in for the application's test-method service interface: the ordered assignments of a test's external output.
namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public interface IDatumAssignmentSequence
	{
		int Count { get; }
		int MaxCount { get; }
		IDatumAssignment this[int index] { get; }

		IDatumAssignment Add();
		void Remove(IDatumAssignment item);
		void Move(IDatumAssignment item, int offset);
	}
}
