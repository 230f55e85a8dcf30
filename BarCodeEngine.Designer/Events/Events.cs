/*
 * Delegate type for ucSC's ApplyPressed event, raised after changes are committed.
 */
using System;

namespace BarCodeEngine.Designer.Events
{
    public delegate void ApplyPressedEventHandler(object sender, EventArgs e);
}
