// Stand-in for the application's test-method model: an assignment choosing from the candidate sets it was given.
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public class DatumAssignment : IDatumAssignment
	{
		private readonly IDescriptorSet lhsSet;
		private readonly IDescriptorSet rhsSet;
		private IDescriptor lhs;
		private IDescriptor rhs;

		/// <summary>
		/// Starts with the first candidate of each set (null for an empty set).
		/// </summary>
		public DatumAssignment(IDescriptorSet lhsSet, IDescriptorSet rhsSet)
		{
			this.lhsSet = lhsSet;
			this.rhsSet = rhsSet;
			lhs = lhsSet.Count > 0 ? lhsSet[0] : null;
			rhs = rhsSet.Count > 0 ? rhsSet[0] : null;
		}

		public IDescriptor Lhs
		{
			get { return lhs; }
			set { lhs = value; }
		}

		public IDescriptorSet LhsSet
		{
			get { return lhsSet; }
		}

		public IDescriptor Rhs
		{
			get { return rhs; }
			set { rhs = value; }
		}

		public IDescriptorSet RhsSet
		{
			get { return rhsSet; }
		}
	}
}
