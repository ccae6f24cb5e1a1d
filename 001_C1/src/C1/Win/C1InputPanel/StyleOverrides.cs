/*
 * Holds one input component's style overrides: font, underline, fore color and both alignments. A
 * null font, an empty color or NotSet alignment each mean that no override is set. Each setter
 * acts only when the value changes, and then asks the owner's element to refresh the panel and
 * redo its layout. The Apply and Create methods clone the BoxStyle they are given and copy the set
 * overrides into the clone, so the style passed in is not modified. Clone gives a detached copy
 * with no owner.
 */
using Overlay.Framework;
using System.Drawing;

namespace C1.Win.C1InputPanel
{
	internal class StyleOverrides
	{
		private InputComponent owner;

		private Font font;

		private InputContentAlignment horizontalAlignment;

		private InputContentAlignment verticalAlignment;

		private bool underlined;

		/// <summary>
		/// Starts as Color.Empty, meaning no override, so ResolveForeColor and the style builders
		/// keep the inherited color.
		/// </summary>
		private Color foreColor = Color.Empty;

		internal StyleOverrides(InputComponent owner)
		{
			this.owner = owner;
		}

		internal Font Font
		{
			get
			{
				return this.font;
			}
			set
			{
				// Font has no == operator, so this compares references, and assigning a different
				// but equal Font still counts as a change and notifies.
				if (value != this.Font)
				{
					this.font = value;
					this.NotifyChanged();
				}
			}
		}

		internal bool Underlined
		{
			get
			{
				return this.underlined;
			}
			set
			{
				if (value != this.Underlined)
				{
					this.underlined = value;
					this.NotifyChanged();
				}
			}
		}

		internal Color ForeColor
		{
			get
			{
				return this.foreColor;
			}
			set
			{
				if (value != this.ForeColor)
				{
					this.foreColor = value;
					this.NotifyChanged();
				}
			}
		}

		internal InputContentAlignment HorizontalAlignment
		{
			get
			{
				return this.horizontalAlignment;
			}
			set
			{
				if (value != this.HorizontalAlignment)
				{
					this.horizontalAlignment = value;
					this.NotifyChanged();
				}
			}
		}

		internal InputContentAlignment VerticalAlignment
		{
			get
			{
				return this.verticalAlignment;
			}
			set
			{
				if (value != this.VerticalAlignment)
				{
					this.verticalAlignment = value;
					this.NotifyChanged();
				}
			}
		}

		/// <summary>
		/// Copies the owner component's Padding into the clone's Margin side by side, so Padding(2)
		/// becomes BoxEdges(2, 2, 2, 2). Each alignment is converted by its underlying number into
		/// the BoxAlignment with the same number.
		/// </summary>
		internal BoxStyle ApplyLayout(InputElement A_0, BoxStyle A_1)
		{
			A_1 = A_1.CloneStyle();
			System.Windows.Forms.Padding padding = A_0.GetInputComponent().Padding;
			A_1.Margin = new BoxEdges(padding.Left, padding.Top, padding.Right, padding.Bottom);
			if (this.HorizontalAlignment != InputContentAlignment.NotSet)
			{
				A_1.HorizontalAlign = (BoxAlignment)((int)this.HorizontalAlignment);
			}
			if (this.VerticalAlignment != InputContentAlignment.NotSet)
			{
				A_1.VerticalAlign = (BoxAlignment)((int)this.VerticalAlignment);
			}
			return A_1;
		}

		/// <summary>
		/// The flag records whether A_0 is already a private copy, so the style is cloned at most
		/// once. A_1 true forces a copy even if nothing is overridden. With A_1 false, a null Font
		/// and Underlined false, the caller's own instance is returned unchanged.
		/// </summary>
		internal BoxStyle ApplyFontAndUnderline(BoxStyle A_0, bool A_1)
		{
			bool flag = false;
			if (A_1)
			{
				A_0 = A_0.CloneStyle();
				flag = true;
			}
			if (this.Font != null)
			{
				if (!flag)
				{
					A_0 = A_0.CloneStyle();
					flag = true;
				}
				A_0.Font = this.Font;
			}
			if (this.Underlined)
			{
				if (!flag)
				{
					A_0 = A_0.CloneStyle();
					flag = true;
				}
				A_0.PaddingEnabled = true;
			}
			return A_0;
		}

		/// <summary>
		/// Returns the override when one is set, otherwise the caller's color; for example, with
		/// ForeColor empty, passing Color.Black returns Color.Black.
		/// </summary>
		internal Color ResolveForeColor(Color A_0)
		{
			if (this.ForeColor.IsEmpty)
			{
				return A_0;
			}
			return this.ForeColor;
		}

		/// <summary>
		/// Clones once, then writes the overrides into the clone and into each state style reached
		/// through it; state styles that are null are skipped by ApplyTo.
		/// </summary>
		internal BoxStyle ApplyToAllStyles(BoxStyle A_0)
		{
			A_0 = A_0.CloneStyle();
			this.ApplyTo(A_0);
			this.ApplyTo(A_0.HotStyle);
			this.ApplyTo(A_0.PressedStyle);
			this.ApplyTo(A_0.HotPressedStyle);
			this.ApplyTo(A_0.DisabledStyle);
			return A_0;
		}

		/// <summary>
		/// A null style is ignored, so callers can pass state sub-styles that may be absent.
		/// </summary>
		private void ApplyTo(BoxStyle A_0)
		{
			if (A_0 != null)
			{
				if (this.Font != null)
				{
					A_0.Font = this.Font;
				}
				if (!this.ForeColor.IsEmpty)
				{
					A_0.BackColor = this.ForeColor;
				}
				if (this.Underlined)
				{
					A_0.PaddingEnabled = true;
				}
				if (this.HorizontalAlignment != InputContentAlignment.NotSet)
				{
					A_0.HorizontalAlign = (BoxAlignment)((int)this.HorizontalAlignment);
				}
				if (this.VerticalAlignment != InputContentAlignment.NotSet)
				{
					A_0.VerticalAlign = (BoxAlignment)((int)this.VerticalAlignment);
				}
			}
		}

		/// <summary>
		/// A_2 chooses the OuterText style, otherwise the InnerText style. Font and underline also
		/// go into the DisabledStyle when one exists. The color comes from this override first,
		/// then from the panel's ForeColor; if both are empty, or the component has no panel, the
		/// style keeps its own color.
		/// </summary>
		internal BoxStyle CreateTextStyle(CoreStyleContext A_0, InputElement A_1, bool A_2)
		{
			BoxStyle style = A_2 ? A_0.GetStyle(CoreStyles.OuterText) : A_0.GetStyle(CoreStyles.InnerText);
			style = style.CloneStyle();
			if (this.Font != null)
			{
				style.Font = this.Font;
				if (style.DisabledStyle != null)
				{
					style.DisabledStyle.Font = this.Font;
				}
			}
			if (this.Underlined)
			{
				style.PaddingEnabled = true;
				if (style.DisabledStyle != null)
				{
					style.DisabledStyle.PaddingEnabled = true;
				}
			}
			C1InputPanel instance;
			Color color = this.ForeColor;
			if (!color.IsEmpty)
			{
				style.BackColor = this.ForeColor;
			}
			else
			{
				instance = A_1.GetInputComponent().InputPanel;
				if (instance != null)
				{
					if (!instance.ForeColor.IsEmpty)
					{
						style.BackColor = instance.ForeColor;
					}
				}
			}
			return style;
		}

		/// <summary>
		/// MemberwiseClone makes a shallow copy, so the clone shares the same Font instance.
		/// Clearing owner means setters on the clone never refresh the original component.
		/// </summary>
		internal StyleOverrides Clone()
		{
			StyleOverrides clone = (StyleOverrides)base.MemberwiseClone();
			clone.owner = null;
			return clone;
		}

		/// <summary>
		/// Does nothing when owner is null, as it is for clones; otherwise it refreshes the panel
		/// first and then invalidates the layout.
		/// </summary>
		private void NotifyChanged()
		{
			if (this.owner != null)
			{
				this.owner.XInputElement.RefreshPanel();
				this.owner.XInputElement.InvalidateLayout();
			}
		}
	}
}
