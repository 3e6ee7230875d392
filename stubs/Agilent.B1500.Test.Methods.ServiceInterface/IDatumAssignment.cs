// Stand-in for the application's test-method service interface: one assignment "external variable (Lhs) = measurement datum (Rhs)".
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public interface IDatumAssignment
	{
		IDescriptor Lhs { get; set; }
		IDescriptorSet LhsSet { get; }
		IDescriptor Rhs { get; set; }
		IDescriptorSet RhsSet { get; }
	}
}
