// Stand-in for the application's Agilent.B1500.Test.Methods.ServiceInterface assembly: a test's XY graph output
// (one X axis, a sequence of Y axes, and the graph's enable and auto-scaling switches).
namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public interface IGraphicOutputDefinition
	{
		IAxisDatumDefinition XAxis { get; }
		IAxisDatumDefinitionSequence YAxes { get; }
		bool Enabled { get; set; }
		bool AutoScaling { get; set; }
	}
}
