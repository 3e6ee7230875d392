/*
 * Declares a button abstraction whose only member is a Click event that handlers can subscribe to.
 */
using System;

namespace Agilent.B1500.GuiModels.Applications
{
    public interface IDatumAssignmentButtonUI
    {
        event EventHandler Click;
    }
}
