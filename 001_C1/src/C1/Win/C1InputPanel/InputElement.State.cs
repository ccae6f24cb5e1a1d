using System.Drawing;
using System.Windows.Forms;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// State of an input element that its component reads and sets: read-only, the enabled state
	/// kept while the panel has no data, validation in progress, activation; and the forwarding of
	/// mouse events of an embedded editor to the component.
	/// </summary>
	internal abstract partial class InputElement
	{
		private bool _readOnly;
		private bool _savedEnabled = true;
		private bool _causesValidation;
		private bool _activating;
		private bool _customStyled;
		private bool _validationPending;
		private bool _valueNull;
		private bool _editing;
		private bool _ignoreTextChanges;
		private bool _changeSuspended;
		private bool _wholeTextSelected;
		private bool _editorMousePressed;

		/// <summary>Whether the user cannot change the value.</summary>
		internal bool IsReadOnly()
		{
			return _readOnly;
		}

		/// <summary>Sets the read-only state (the component then applies it to its editor).</summary>
		internal void SetReadOnly(bool value)
		{
			_readOnly = value;
		}

		/// <summary>The enabled state kept while the element is disabled for lack of data.</summary>
		internal bool GetSavedEnabled()
		{
			return _savedEnabled;
		}

		internal void SetSavedEnabled(bool value)
		{
			_savedEnabled = value;
		}

		/// <summary>Whether the component's Validating event is being raised.</summary>
		internal bool CausesValidation()
		{
			return _causesValidation;
		}

		internal void SetCausesValidation(bool value)
		{
			_causesValidation = value;
		}

		/// <summary>Whether the element is being activated (focus moving to it).</summary>
		internal bool IsActivating()
		{
			return _activating;
		}

		internal void SetActivating(bool value)
		{
			_activating = value;
		}

		/// <summary>Whether the element's parts are built for the Custom visual style (else for a built-in one).</summary>
		internal bool IsCustomStyled()
		{
			return _customStyled;
		}

		internal void SetCustomStyled(bool value)
		{
			_customStyled = value;
		}

		/// <summary>Whether the element shows an error text.</summary>
		internal bool HasOverrideText() { return GetOverrideText().Length > 0; }

		/// <summary>Whether validation of the value was canceled, so it is still to be done.</summary>
		internal bool IsValidationPending() { return _validationPending; }
		internal void SetValidationPending(bool value) { _validationPending = value; }

		/// <summary>Whether the committed value is null (empty).</summary>
		internal bool IsValueNull() { return _valueNull; }
		internal void SetValueNull(bool value) { _valueNull = value; }

		/// <summary>Whether the user has changed the value in the editor since it was committed.</summary>
		internal bool IsEditing() { return _editing; }
		internal void SetEditing(bool value) { _editing = value; }

		/// <summary>Whether the editor's text is being set by code (its changes are not edits).</summary>
		internal bool IsIgnoringTextChanges() { return _ignoreTextChanges; }
		internal void SetIgnoreTextChanges(bool value) { _ignoreTextChanges = value; }

		/// <summary>Whether value changes are suspended (no value is taken from the text meanwhile).</summary>
		internal bool IsChangeSuspended() { return _changeSuspended; }
		internal void SetChangeSuspended(bool value) { _changeSuspended = value; }

		/// <summary>Whether the whole text was selected by a double click that the mouse-up keeps.</summary>
		internal bool IsWholeTextSelected() { return _wholeTextSelected; }
		internal void SetWholeTextSelected(bool value) { _wholeTextSelected = value; }

		/// <summary>Whether the left mouse button was pressed in the editor and not released yet.</summary>
		internal bool IsEditorMousePressed() { return _editorMousePressed; }
		internal void SetEditorMousePressed(bool value) { _editorMousePressed = value; }

		/// <summary>Gives the element the focus of its panel.</summary>
		internal void Activate()
		{
			XView view = GetHostControl() as XView;
			if (view != null)
			{
				view.FocusedElement = this;
			}
		}

		/// <summary>Sets the element under the mouse (null: none).</summary>
		internal static void SetActiveElement(InputElement element)
		{
			_hoverElement = element;
		}

		// mouse events of an editor control inside the element, raised by the component in the
		// coordinates of the panel
		internal void MouseDownHandler(MouseEventArgs e, Control source)
		{
			_inputComponent.RaiseMouseDown(ToPanel(e, source));
		}

		internal void MouseMoveHandler(MouseEventArgs e, Control source)
		{
			_inputComponent.RaiseMouseMove(ToPanel(e, source));
		}

		internal void MouseUpHandler(MouseEventArgs e, Control source)
		{
			_inputComponent.RaiseMouseUp(ToPanel(e, source));
		}

		private MouseEventArgs ToPanel(MouseEventArgs e, Control source)
		{
			Control host = GetHostControl();
			if (host == null || source == null)
			{
				return e;
			}
			Point pt = host.PointToClient(source.PointToScreen(e.Location));
			return new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta);
		}
	}
}
