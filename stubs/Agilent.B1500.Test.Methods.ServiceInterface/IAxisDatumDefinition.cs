// Stand-in for the application's Agilent.B1500.Test.Methods.ServiceInterface assembly: one axis of a test's XY graph
// (the datum it plots, its group, scale and limits).
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public interface IAxisDatumDefinition
	{
		IDescriptor Datum { get; set; }
		IDescriptorSet Data { get; }
		string GroupName { get; set; }
		string[] GroupNames { get; }
		IDescriptor Scale { get; set; }
		IDescriptorSet Scales { get; }
		string ScaleScript { get; set; }
		IQualifiedDouble LeftBottom { get; set; }
		string LeftBottomScript { get; set; }
		IQualifiedDouble RightTop { get; set; }
		string RightTopScript { get; set; }
		bool RunTimeAutoScale { get; set; }
	}
}
