// Stand-in for the application's test-method service interface: a test's external output (its datum assignments).
namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public interface IExternalOutputDefinition
	{
		IDatumAssignmentSequence Assignments { get; }
	}
}
