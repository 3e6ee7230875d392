/*
 * Declares two disposable proxies, one for scalar and one for vector output parameters. Each
 * exposes its name through a NameProxy descriptor.
 */
using System;
using Agilent.B1500.Test.Methods;

namespace Agilent.B1500.GuiModels.Applications
{
    /// <summary>
    /// Scalar Output Paramiterizer 의 Proxy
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
