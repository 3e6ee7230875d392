using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// Connects an output parameter of the model to its editor: NameProxy edits the datum it names, chosen from
	/// its candidate data. Serves the scalar (output parameter) and the vector (list display) editors alike.
	/// </summary>
	public class OutputParamProxy : ParamProxy, IScalarOutputParamProxy, IVectorOutputParamProxy
	{
		private IOutputDatum datum;
		private IDescriptorProxy nameProxy;

		public OutputParamProxy(IOutputDatum datum) : base(datum)
		{
			this.datum = datum;
		}

		public IDescriptorProxy NameProxy
		{
			get { return nameProxy ?? (nameProxy = new DescriptorProxy(SetName, GetName, null, null, GetData)); }
		}

		private IDescriptor GetName()
		{
			return datum.Datum;
		}

		/// <summary>
		/// Takes only one of the candidate data (the model's own descriptor).
		/// </summary>
		private void SetName(IDescriptor value)
		{
			int index = datum.Data.IndexOf(value);
			if (index < 0) return;

			datum.Datum = datum.Data[index];
		}

		private IDescriptorSet GetData()
		{
			return datum.Data;
		}
	}
}
