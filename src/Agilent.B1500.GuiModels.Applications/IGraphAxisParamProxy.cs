using System;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods;
using Agilent.B1500.DataModels;
namespace Agilent.B1500.GuiModels.Applications
{
    /// <summary>
    /// X / Y Graph Paramiterizer 의 한 축을 정의하기 위한 Proxy
    /// </summary>
    public interface IGraphAxisParamProxy : IDisposable
    {
        /// <summary>
        /// The holder of a proxy must dispose it, since the interface is IDisposable. Min and Max
        /// are numeric proxies and the rest are descriptor proxies.
        /// </summary>
        IDescriptorProxy NameProxy { get; }
        IDescriptorProxy GroupNameProxy { get; }
        IDescriptorProxy ScaleTypeProxy { get; }
        INumericProxy MinProxy { get; }
        INumericProxy MaxProxy { get; }
        /// <summary>
        /// Unlike the other members, this is a plain bool rather than a proxy.
        /// </summary>
        bool RunTimeAutoScale { get; set; }
    }
}
