namespace GardeRel.Controls.PreviewPrimitives
{
    /// <summary>
    /// Defines 3D chart view of C1Chart.
    /// </summary>
    public enum ChartView3D
    {
        Surface,
        Bar,
        Scatter
    }
}
