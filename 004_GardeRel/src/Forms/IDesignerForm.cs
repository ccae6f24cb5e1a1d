/*
 * Contract for forms that report Themeable and accept a C1Theme.
 */
using C1.Win.C1Themes;

namespace GardeRel.Forms
{
    public interface IDesignerForm
    {
        void SetDesignerTheme(C1Theme theme);

        bool Themeable { get; }
    }
}
