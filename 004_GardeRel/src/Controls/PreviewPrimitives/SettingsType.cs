/*
 * Selects one of four components: C1FlexGrid, C1TrueDBGrid, C1Schedule, C1Chart.
 */
namespace GardeRel.Controls.PreviewPrimitives
{
    public enum SettingsType
    {
        C1FlexGrid, C1TrueDBGrid, C1Schedule, C1Chart
    }
}
