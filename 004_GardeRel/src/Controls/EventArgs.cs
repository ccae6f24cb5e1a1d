using System;
using System.Windows.Forms;

namespace GardeRel.Controls
{
    /// <summary>
    /// Contains information for drawing a colour button's preview.
    /// </summary>
    public class DrawPreviewEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Contains information of a changed gradient point.
    /// </summary>
    public class GradientPointEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Control that edits the points of a gradient.
    /// </summary>
    public class GradientPointsControl : Control
    {
    }
}
