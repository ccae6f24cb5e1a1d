using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// The drop-down calendar of a date picker: shows the calendar panel of its
	/// <see cref="ElementContext"/> in a view of its own.
	/// </summary>
	internal class DatePickerPopup : ActivePopupTracker
	{
		internal DatePickerPopup(ElementContext datePicker) : base(datePicker)
		{
		}

		internal override XView CreateView()
		{
			return new XView();
		}
	}
}
