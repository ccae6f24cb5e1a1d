/*
 * Contract for forms that apply a C1Theme and hold a ThemeHandler.
 */
using System.Windows.Forms;
using C1.Win.C1Themes;
using GardeRel.Classes;

namespace GardeRel
{
    public interface IPreviewForm
    {
        void ApplyTheme(C1Theme theme);
        ThemeHandler ThemeHandler { get; set; }
    }
}
