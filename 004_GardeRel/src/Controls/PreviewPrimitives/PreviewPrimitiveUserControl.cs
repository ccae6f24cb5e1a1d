using System.Windows.Forms;
using C1.Win.C1Themes;

namespace GardeRel.Controls.PreviewPrimitives
{
    /// <summary>
    /// Base of the preview primitives: holds the theme applied last and an update lock that keeps the
    /// primitive's own change handlers quiet while it fills its controls.
    /// </summary>
    public class PreviewPrimitiveUserControl : UserControl
    {
        private int _updateCount;

        public C1Theme Theme { get; private set; }

        public bool UpdateLocked
        {
            get { return _updateCount > 0; }
        }

        public void BeginUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            if (_updateCount > 0)
                _updateCount--;
        }

        public virtual void ApplyTheme(C1Theme theme)
        {
            Theme = theme;
        }
    }
}
