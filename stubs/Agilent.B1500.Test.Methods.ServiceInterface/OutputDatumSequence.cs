// Stand-in for the application's test-method model: a test's output parameters, each new one choosing from the
// candidate data given here.
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public class OutputDatumSequence : ItemSequence<IOutputDatum>, IOutputDatumSequence
	{
		public OutputDatumSequence(int maxCount, IDescriptorSet data)
			: base(maxCount, delegate { return new OutputDatum(data); })
		{
		}
	}
}
