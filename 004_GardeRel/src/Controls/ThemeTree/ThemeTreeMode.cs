/*
 * The theme tree runs in Normal or SelectReference mode.
 */
namespace GardeRel.Controls.ThemeTree
{
    public enum ThemeTreeMode
    {
        Normal, SelectReference
    }
}
