// Stand-in for the application's test-method model: a test's external output holding its datum assignments.
namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public class ExternalOutputDefinition : IExternalOutputDefinition
	{
		private readonly IDatumAssignmentSequence assignments;

		public ExternalOutputDefinition(IDatumAssignmentSequence assignments)
		{
			this.assignments = assignments;
		}

		public IDatumAssignmentSequence Assignments
		{
			get { return assignments; }
		}
	}
}
