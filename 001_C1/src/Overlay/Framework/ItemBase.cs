namespace Overlay.Framework
{
	/// <summary>
	/// An item (text and/or image, as a MenuItem) that can be the selected one among its
	/// siblings; activating it selects it.
	/// </summary>
	internal class ItemBase : MenuItem
	{
		private bool selected;

		public ItemBase(BoxStyle style, params object[] values) : base(style, values)
		{
		}

		public bool IsSelected
		{
			get { return selected; }
			set
			{
				if (selected == value)
				{
					return;
				}
				selected = value;
				if (value && GetParent() != null)
				{
					foreach (Element sibling in GetParent().GetChildren())
					{
						ItemBase item = sibling as ItemBase;
						if (item != null && item != this)
						{
							item.IsSelected = false;
						}
					}
				}
				SetPressed(value);
				Invalidate();
				if (value)
				{
					OnAttached();
				}
			}
		}

		// called once the item has become the selected item of its parent
		protected virtual void OnAttached()
		{
		}

		protected override void OnClick()
		{
			IsSelected = true;
			base.OnClick();
		}
	}
}
