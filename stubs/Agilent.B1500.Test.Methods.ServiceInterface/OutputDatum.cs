// Stand-in for the application's test-method model: an output parameter naming one of the candidate data it was given.
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public class OutputDatum : IOutputDatum
	{
		private readonly IDescriptorSet data;
		private IDescriptor datum;

		/// <summary>
		/// Starts with the first candidate (null for an empty set).
		/// </summary>
		public OutputDatum(IDescriptorSet data)
		{
			this.data = data;
			datum = data.Count > 0 ? data[0] : null;
		}

		public IDescriptor Datum
		{
			get { return datum; }
			set { datum = value; }
		}

		public IDescriptorSet Data
		{
			get { return data; }
		}
	}
}
