using System;

namespace GardeRel.Classes
{
    /// <summary>
    /// Contains information of a <see cref="ThemeHandler"/> action.
    /// </summary>
    public class ThemeActionEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Contains information of an action added to the undo list.
    /// </summary>
    public class UndoActionAddEventArgs : EventArgs
    {
    }
}
