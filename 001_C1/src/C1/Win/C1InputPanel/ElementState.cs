/*
 * Holds one element's display state: a name, a style key, an image key, a numeric id and visible,
 * enabled and selected flags. All are plain read/write properties, with empty strings and false as
 * the defaults.
 */
namespace C1.Win.C1InputPanel
{
	internal class ElementState
	{
		private int stateId;

		private string elementName = string.Empty;

		private string styleKey = string.Empty;

		private string imageKey = string.Empty;

		private bool isVisible;

		private bool isEnabled;

		private bool isSelected;

		internal string ElementName
		{
			get
			{
				return this.elementName;
			}
			set
			{
				this.elementName = value;
			}
		}

		internal string StyleKey
		{
			get
			{
				return this.styleKey;
			}
			set
			{
				this.styleKey = value;
			}
		}

		internal string ImageKey
		{
			get
			{
				return this.imageKey;
			}
			set
			{
				this.imageKey = value;
			}
		}

		internal int StateId
		{
			get
			{
				return this.stateId;
			}
			set
			{
				this.stateId = value;
			}
		}

		internal bool IsVisible
		{
			get
			{
				return this.isVisible;
			}
			set
			{
				this.isVisible = value;
			}
		}

		internal bool IsEnabled
		{
			get
			{
				return this.isEnabled;
			}
			set
			{
				this.isEnabled = value;
			}
		}

		internal bool IsSelected
		{
			get
			{
				return this.isSelected;
			}
			set
			{
				this.isSelected = value;
			}
		}

		/// <summary>
		/// Empties the three keys and clears the enabled flag, and clears visibility unless
		/// keepVisible is true. stateId and isSelected are then copied from item.g() and item.r(),
		/// so item must not be null.
		/// </summary>
		internal void Reset(NumericMask item, bool keepVisible)
		{
			this.elementName = string.Empty;
			this.styleKey = string.Empty;
			this.imageKey = string.Empty;
			if (!keepVisible)
			{
				this.isVisible = false;
			}
			this.isEnabled = false;
			this.stateId = item.FixedDecimals();
			this.isSelected = item.IsHexadecimal();
		}
	}
}
