using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// The popup of a menu (or of a split button's menu): shows the items of its menu item in a
	/// view of its own. The section opened from the keyboard is the active one; its first item
	/// takes the focus.
	/// </summary>
	internal class PanelSection : ActivePopupTracker
	{
		private static PanelSection _activeSection;

		internal PanelSection(MenuItemElement item) : base(item)
		{
		}

		internal override XView CreateView()
		{
			return new XView();
		}

		/// <summary>The section opened from the keyboard, or null.</summary>
		internal static PanelSection GetActiveSection()
		{
			return _activeSection;
		}

		/// <summary>Forgets the active section (a popup opens or closes).</summary>
		internal static void ResetActiveSection()
		{
			_activeSection = null;
		}

		/// <summary>Makes this section the active one and gives the focus to its first enabled item.</summary>
		internal void SelectFirstItem()
		{
			_activeSection = this;
			XView view = GetContentView();
			ItemList items = GetOwner().Items.GetItems();
			for (int i = 0; i < items.Count; i++)
			{
				Element item = items.GetItem(i);
				if (item.IsVisible() && item.IsEnabledInHierarchy() && item.IsFocusable())
				{
					view.FocusedElement = item;
					return;
				}
			}
		}
	}
}
