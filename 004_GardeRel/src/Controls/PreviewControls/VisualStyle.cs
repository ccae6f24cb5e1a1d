/*
 * Lists preview control visual styles; Custom is the only member.
 */
namespace GardeRel.Controls.PreviewControls
{
    public enum VisualStyle
    {
        Custom
    }
}
