// Stand-in for the application's Agilent.B1500.Test.Methods.ServiceInterface assembly: an XY graph output definition.
namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public class GraphicOutputDefinition : IGraphicOutputDefinition
	{
		private readonly IAxisDatumDefinition xAxis;
		private readonly IAxisDatumDefinitionSequence yAxes;

		public GraphicOutputDefinition(IAxisDatumDefinition xAxis, IAxisDatumDefinitionSequence yAxes)
		{
			this.xAxis = xAxis;
			this.yAxes = yAxes;
			Enabled = true;
		}

		public IAxisDatumDefinition XAxis
		{
			get { return xAxis; }
		}

		public IAxisDatumDefinitionSequence YAxes
		{
			get { return yAxes; }
		}

		public bool Enabled { get; set; }

		public bool AutoScaling { get; set; }
	}
}
