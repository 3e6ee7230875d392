// Stand-in for the application's test-method model: the Y axes of an XY graph, each new one plotting the first
// of the given data, in no group.
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public class AxisDatumDefinitionSequence : ItemSequence<IAxisDatumDefinition>, IAxisDatumDefinitionSequence
	{
		public AxisDatumDefinitionSequence(int maxCount, IDescriptorSet data, string[] groupNames)
			: base(maxCount, delegate { return new AxisDatumDefinition(data, data[0], groupNames, ""); })
		{
		}
	}
}
