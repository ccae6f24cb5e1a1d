using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Themes;

namespace GardeRel.Controls.PreviewControls
{
    /// <summary>
    /// Base of the theme previews: setting <see cref="Theme"/> applies it.
    /// </summary>
    public class ThemePreviewBase : UserControl
    {
        private C1Theme _theme;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1Theme Theme
        {
            get { return _theme; }
            set
            {
                _theme = value;
                ApplyTheme();
            }
        }

        public virtual void ApplyTheme()
        {
            Invalidate(true);
        }
    }

    /// <summary>
    /// Contains information of a click on a preview area.
    /// </summary>
    public class PreviewAreaClickEventArgs : System.EventArgs
    {
    }
}
