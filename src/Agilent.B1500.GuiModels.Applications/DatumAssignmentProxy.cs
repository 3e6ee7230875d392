/*
 * Exposes one datum assignment to an editor as two descriptor proxies, one for Lhs and one for
 * Rhs. Each proxy is built on first access and reused after that. Its getter reads the assignment,
 * its enumerator returns the matching candidate set, and its setter accepts only values found in
 * that set.
 */
using System;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels.Composition;
using Da = Agilent.B1500.Test.Methods.ServiceInterface.IDatumAssignment;

namespace Agilent.B1500.GuiModels.Applications
{
    public class DatumAssignmentProxy : ParamProxy
    {
        private Da assignment;
        private IDescriptorProxy lhsProxy;
        private IDescriptorProxy rhsProxy;

        public DatumAssignmentProxy(Da assignment) : base(assignment)
        {
            if (assignment == null) throw new ArgumentNullException();

            this.assignment = assignment;

            lhsProxy = null;
            rhsProxy = null;
        }

        public IDescriptorProxy LhsProxy
        {
            // The proxy is created on first read and the same instance is returned afterwards.
            get { return lhsProxy ?? (lhsProxy = CreateLhsProxy()); }
        }

        public IDescriptorProxy RhsProxy
        {
            get { return rhsProxy ?? (rhsProxy = CreateRhsProxy()); }
        }

        private IDescriptorProxy CreateLhsProxy()
        {
            // The two null arguments leave the script accessors unset.
            return new DescriptorProxy(SetLhs, GetLhs, null, null, GetLhsSet);
        }
        private IDescriptor GetLhs()
        {
            return assignment.Lhs;
        }
        private void SetLhs(IDescriptor value)
        {
            // The value is looked up in LhsSet and the set's own entry is stored. A descriptor
            // that is not found leaves Lhs unchanged.
            int index = assignment.LhsSet.IndexOf(value);
            if (index < 0) return;

            assignment.Lhs = assignment.LhsSet[index];
        }
        private IDescriptorSet GetLhsSet()
        {
            return assignment.LhsSet;
        }

        private IDescriptorProxy CreateRhsProxy()
        {
            return new DescriptorProxy(SetRhs, GetRhs, null, null, GetRhsSet);
        }
        private IDescriptor GetRhs()
        {
            return assignment.Rhs;
        }
        private void SetRhs(IDescriptor value)
        {
            // Same rule as SetLhs, applied to RhsSet and Rhs.
            int index = assignment.RhsSet.IndexOf(value);
            if (index < 0) return;

            assignment.Rhs = assignment.RhsSet[index];
        }
        private IDescriptorSet GetRhsSet()
        {
            return assignment.RhsSet;
        }
    }
}
