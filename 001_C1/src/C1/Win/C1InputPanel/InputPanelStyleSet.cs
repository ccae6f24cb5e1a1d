/*
 * Keeps five fixed-size tables of box styles for one input panel, each indexed by an enum value.
 * Every setter copies the slot's name from the matching name table onto the style before storing
 * it, so a stored style carries its slot's name. Getters return the stored reference, or null for
 * a slot not yet set.
 */
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	internal partial class InputPanelStyleSet
	{
		private C1InputPanel _owner;
		private InputStyle _inputStyle;
		private BoxStyle[] _xcoreStyles;
		private BoxStyle[] _xelementStyles;
		private BoxStyle[] _xdropDownStyles;
		private BoxStyle[] _xcalendarStyles;
		private BoxStyle[] _xpopupMenuStyles;

		internal InputPanelStyleSet(C1InputPanel owner)
		{
			_owner = owner;

			// Each style array is sized to its name table, so index i in one matches index i in
			// the other; all slots start null.
			_xcoreStyles = new BoxStyle[_xcoreStyleNames.Length];
			_xelementStyles = new BoxStyle[_xelementStyleNames.Length];
			_xdropDownStyles = new BoxStyle[_xdropDownStyleNames.Length];
			_xcalendarStyles = new BoxStyle[_xcalendarStyleNames.Length];
			_xpopupMenuStyles = new BoxStyle[_xmenuStyleNames.Length];
		}

		internal BoxStyle GetCoreStyle(XCoreStyles xsn)
		{
			return _xcoreStyles[(int)xsn];
		}
		internal void SetCoreStyle(XCoreStyles xsn, BoxStyle value)
		{
			// The enum value indexes both tables, e.g. value 2 takes name [2] and fills slot [2];
			// a null value throws before anything is stored.
			int i = (int)xsn;
			value.Name = _xcoreStyleNames[i];
			_xcoreStyles[i] = value;
		}
		internal BoxStyle GetElementStyle(XElementStyles xsn)
		{
			return _xelementStyles[(int)xsn];
		}
		internal void SetElementStyle(XElementStyles xsn, BoxStyle value)
		{
			int i = (int)xsn;
			value.Name = _xelementStyleNames[i];
			_xelementStyles[i] = value;
		}
		internal BoxStyle GetDropDownStyle(XDropDownStyles xsn)
		{
			return _xdropDownStyles[(int)xsn];
		}
		internal void SetDropDownStyle(XDropDownStyles xsn, BoxStyle value)
		{
			int i = (int)xsn;
			value.Name = _xdropDownStyleNames[i];
			_xdropDownStyles[i] = value;
		}
		internal BoxStyle GetCalendarStyle(XCalendarStyles xsn)
		{
			return _xcalendarStyles[(int)xsn];
		}
		internal void SetCalendarStyle(XCalendarStyles xsn, BoxStyle value)
		{
			int i = (int)xsn;
			value.Name = _xcalendarStyleNames[i];
			_xcalendarStyles[i] = value;
		}
		internal BoxStyle GetMenuStyle(XMenuStyles xsn)
		{
			return _xpopupMenuStyles[(int)xsn];
		}
		internal void SetMenuStyle(XMenuStyles xsn, BoxStyle value)
		{
			int i = (int)xsn;
			// Menu names come from _xmenuStyleNames while the styles live in _xpopupMenuStyles,
			// both at the same index.
			value.Name = _xmenuStyleNames[i];
			_xpopupMenuStyles[i] = value;
		}
		internal InputStyle GetInputStyle()
		{
			return _inputStyle;
		}

	}
}
