using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// The text of an input element (a button's caption, a check box's label): a text element
	/// that belongs to the input element and is painted with the style the element gives it.
	/// </summary>
	internal class LabelElement : IImageElement
	{
		private readonly Element _owner;

		internal LabelElement(Element owner)
		{
			_owner = owner;
		}

		/// <summary>The input element this text belongs to.</summary>
		internal Element GetOwnerElement()
		{
			return _owner;
		}
	}
}
