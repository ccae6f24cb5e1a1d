using System.Windows.Forms;

using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
    /// <summary>
    /// Dock panel that updates the style of its input element when the
    /// layout request flag changes.
    /// </summary>
    internal class DockPanelWatcher : DockPanel
    {
        private InputElement element;

        internal DockPanelWatcher(InputElement element)
        {
            this.element = element;
            this.SetHitTestEnabled(true);
        }

        protected override void OnStateChanged(StateFlags flags)
        {
            base.OnStateChanged(flags);
            if (IsLayoutRequested() ^ ((flags & StateFlags.LayoutRequested) == StateFlags.LayoutRequested))
            {
                element.UpdateStyle();
            }
        }
    }
}//end namespace C1.Win.C1InputPanel
