using System;
using Agilent.B1500.Test.Methods;

namespace Agilent.B1500.GuiModels.Applications
{
    /// <summary>
    /// Proxy of a scalar output parameter
    /// </summary>
    public interface IScalarOutputParamProxy : IDisposable
    {
        IDescriptorProxy NameProxy { get; }
    }

    public interface IVectorOutputParamProxy : IDisposable
    {
        IDescriptorProxy NameProxy { get; }
    }
}
