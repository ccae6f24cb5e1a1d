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
