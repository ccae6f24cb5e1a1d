/*
 * Turns a check item into a radio choice: when it becomes checked inside a parent that has
 * children, every RadioButtonItem among the parent's children is set to false except this one.
 */
using Overlay.Framework;

namespace Controls.Framework
{
	internal class RadioButtonItem : CheckBoxItem
	{
		public RadioButtonItem(BoxStyle builder, params object[] items)
			: base(builder, items)
		{
		}

		public RadioButtonItem(BoxStyle builder)
			: this(builder, null)
		{
		}

		public RadioButtonItem(params object[] items)
			: this(null, items)
		{
		}

		public RadioButtonItem()
			: this(null, null)
		{
		}

		protected override void UpdateState()
		{
			base.UpdateState();
			if (Checked && GetParent() != null && GetParent().HasChildren())
			{
				foreach (Element item in GetParent().GetChildren())
				{
					if (item is RadioButtonItem radioButton)
					{
						// Unchecking siblings does not recurse, because their UpdateState only
						// acts when Checked is true.
						radioButton.Checked = radioButton == this;
					}
				}
			}
		}
	}
}
