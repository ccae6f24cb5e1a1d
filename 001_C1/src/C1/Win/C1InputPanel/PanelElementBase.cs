/*
 * Fans group-level calls out to every item that a subclass returns from GetItems, and answers
 * style questions by asking the owner passed to the constructor. Each loop re-reads the list and
 * walks it in index order, so an empty list makes the call a no-op.
 */
using Overlay.Framework;
using System.Windows.Forms;

namespace C1.Win.C1InputPanel
{
    /// <summary>
    /// Provides group functionality for handling InputElement objects. For internal use.
    /// </summary>
    internal abstract class PanelElementBase : LineElement
    {
        /// <summary>
        /// Set once by the constructor. The style accessors call through it without a null check.
        /// </summary>
        private DropDownBase owner;

        /// <summary>
        /// Each loop casts every returned item to InputElement, so a non-InputElement item throws
        /// InvalidCastException.
        /// </summary>
        internal abstract ItemList GetItems();

        /// <summary>
        /// Constructor
        /// </summary>
        internal PanelElementBase(DropDownBase inputPanel)
        {
            this.owner = inputPanel;
        }

        internal virtual void RefreshItems()
        {
            ItemList c = GetItems();
            for (int i = 0; i < c.Count; i++)
            {
                ((InputElement)c.GetItem(i)).OnInitialized();
            }
        }

        /// <summary>
        /// Gets the element containing this group.
        /// </summary>
        internal DropDownBase GetOwner() { return owner; }

        /// <summary>
        /// Provides access to the style(for internal use).
        /// </summary>
        internal InputStyle GetStyle()
        {
            return owner.GetInputStyle();
        }

        /// <summary>
        /// Determines whether the owner has a custom style.
        /// </summary>
        internal bool IsActive()
        {
            return owner.HasCustomStyle();
        }

        /// <summary>
        /// Picks this overload for a style set and calls ApplyLayout on each item.
        /// </summary>
        internal virtual void ApplyLayout(InputPanelStyleSet styles)
        {
            ItemList c = GetItems();
            for (int i = 0; i < c.Count; i++)
            {
                ((InputElement)c.GetItem(i)).ApplyLayout(styles);
            }
        }

        /// <summary>
        /// Picks this overload for a context and calls ApplyStyle instead.
        /// </summary>
        internal virtual void ApplyStyle(CoreStyleContext context)
        {
            ItemList c = GetItems();
            for (int i = 0; i < c.Count; i++)
            {
                ((InputElement)c.GetItem(i)).ApplyStyle(context);
            }
        }
    }
}
