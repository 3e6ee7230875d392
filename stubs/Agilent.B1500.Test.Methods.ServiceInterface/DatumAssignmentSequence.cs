// Stand-in for the application's test-method model: the assignments of an external output, each new one
// choosing from the candidate sets given here.
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public class DatumAssignmentSequence : ItemSequence<IDatumAssignment>, IDatumAssignmentSequence
	{
		public DatumAssignmentSequence(int maxCount, IDescriptorSet externalVariables, IDescriptorSet measurementData)
			: base(maxCount, delegate { return new DatumAssignment(externalVariables, measurementData); })
		{
		}
	}
}
