namespace GardeRel.Controls.PreviewPrimitives
{
    /// <summary>
    /// Defines 2D chart view of C1Chart.
    /// </summary>
    public enum ChartView2D
    {
        XYPlot,
        Bar,
        Bar3D
    }
}
