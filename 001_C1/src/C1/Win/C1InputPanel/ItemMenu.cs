/*
 * Defines two menu panel elements. ElementWrapper owns one PanelMenuElement child, reports no
 * items and hands both style passes to it. DropDownPanelElement, owned by a MenuItemElement, lists
 * its children as items and styles itself as a drop-down pane.
 */
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	#region ElementWrapper

	internal class ElementWrapper : PanelElementBase
	{
		private PanelMenuElement _parentMenu = null;

		internal ElementWrapper(ElementContext context) : base(context)
		{
			// create and add the menu element
			_parentMenu = new PanelMenuElement(context);
			GetChildren().Add(_parentMenu);
		}

		internal PanelMenuElement InnerElement()
		{
			return _parentMenu;
		}

		/// <summary>
		/// The shared empty list keeps item enumeration from seeing the wrapped menu.
		/// </summary>
		internal override ItemList GetItems()
		{
			return InputUtil.EmptyElementList;
		}

		internal override void ApplyLayout(InputPanelStyleSet styles)
		{
			_parentMenu.ApplyStyle(styles);
		}

		internal override void ApplyStyle(CoreStyleContext context)
		{
			_parentMenu.ApplyStyle(context);
		}
	}
	#endregion ElementWrapper

	#region DropDownPanelElement

	internal class DropDownPanelElement : PanelElementBase
	{
		internal DropDownPanelElement(MenuItemElement owner) : base(owner)
		{
		}

		internal override ItemList GetItems()
		{
			return GetChildren();
		}

		internal override void ApplyLayout(InputPanelStyleSet styles)
		{
			SetStyle(styles.GetDropDownStyle(XDropDownStyles.Panel));
			base.ApplyLayout(styles);
		}

		internal override void ApplyStyle(CoreStyleContext context)
		{
			SetStyle(context.GetStyle(MenuStyles.Pane).CloneStyle());
			XView view = GetHostControl() as XView;
			// The host view's font goes onto the pane style before base.ApplyStyle runs.
			if (view != null)
				((Element)this).GetStyle().Font = view.Font;
			base.ApplyStyle(context);
		}

		internal MenuItemElement OwnerPanel()
		{
			return (MenuItemElement)GetOwner();
		}
	}
	#endregion DropDownPanelElement
}
