/*
 * Declares an editor that exposes a read-only Name and a NameChanged event for observing it.
 */
using System;

namespace Agilent.B1500.GuiModels.Applications
{
    public interface INamedEditor
    {
        event EventHandler NameChanged;
        string Name { get; }
    }
}
