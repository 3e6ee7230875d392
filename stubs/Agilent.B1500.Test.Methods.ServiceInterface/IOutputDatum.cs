// Stand-in for the application's test-method service interface: one output parameter of a test, the datum it
// names, chosen from the test's candidate data.
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public interface IOutputDatum
	{
		IDescriptor Datum { get; set; }
		IDescriptorSet Data { get; }
	}
}
