/*
 * Activation handler for a MenuItemElement that, after base activation, selects the first item of
 * its PanelSection.
 */
namespace C1.Win.C1InputPanel
{
    internal class MenuItemLayoutHandler : ToggleTouchHandler
    {
        internal MenuItemLayoutHandler(MenuItemElement item)
            : base(item)
        {
        }

        /// <summary>
        /// The menu item element being tracked.
        /// </summary>
        internal MenuItemElement Element()
        {
            // Casts owner, which the constructor receives as a MenuItemElement.
            return (MenuItemElement)owner;
        }

        internal override void Activate()
        {
            base.Activate();
            Element().ContentElement().SelectFirstItem();

        }
    }
}
