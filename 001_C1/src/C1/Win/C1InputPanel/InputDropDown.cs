/*
 * Abstract base for input components that own a drop-down portion, whose open state lives on the
 * underlying element viewed as a DropDownBase. DroppedDown reads that state directly, but a
 * request to open is applied only when a host control exists and is visible and the component
 * belongs to an InputPanel. A request to close is always applied. The DropDown and DropDownClosed
 * events keep their handlers in private delegate fields that are updated without locks. The
 * internal Raise methods do nothing once the component is disposed, and closing releases mouse
 * capture before notifying handlers.
 */
namespace C1.Win.C1InputPanel
{
	using System;
	using System.ComponentModel;

	using C1.Win.C1InputPanel.Localization;

    /// <summary>
    /// Represents an <see cref="InputComponent"/> that can have a drop-down portion.
    /// </summary>
    public abstract class InputDropDown : InputComponent
    {
        /// <summary> 
        /// Gets or sets a value indicating whether the drop-down portion of the element is showing.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DroppedDown
        {
            get
            {
                return XInputDropDown.DropDownVisible;
            }
            set
            {
                InputElement element = XInputElement;
                System.Windows.Forms.Control parentControl = element.GetHostControl();

                // A false value always passes this test, so closing is never blocked; opening
                // without a visible host control or an owning InputPanel is silently ignored and
                // the state stays unchanged.
                if (!value || (element.GetHostControl() != null && parentControl != null && parentControl.Visible && InputPanel != null))
                {
                    XInputDropDown.DropDownVisible = value;
                }
            }
        }

        private EventHandler _dropDown;
        /// <summary>
        /// Fires when the drop-down portion of this element is shown.
        /// </summary>
        [C1Description("InputDropDown.DropDown", "Fires when the drop-down portion of this element is shown."), C1Category("DropDown", "Drop-Down")]
        public event EventHandler DropDown
        {
            add
            {
                EventHandler eventHandler;
                EventHandler evt = _dropDown;
                // The loop builds a new combined list from a snapshot and stores it only if the
                // field still holds that snapshot; if another thread changed it meanwhile,
                // CompareExchange returns the newer list and the combine is retried on it.
                do
                {
                    eventHandler = evt;
                    EventHandler updated = (EventHandler)Delegate.Combine(eventHandler, value);
                    evt = System.Threading.Interlocked.CompareExchange(ref _dropDown, updated, eventHandler);
                }
                while (evt != eventHandler);
            }
            remove
            {
                EventHandler eventHandler;
                EventHandler evt = _dropDown;
                do
                {
                    eventHandler = evt;
                    // Delegate.Remove returns null once the last handler is gone, so the field
                    // goes back to null and OnDropDown sees no subscribers.
                    EventHandler updated = (EventHandler)Delegate.Remove(eventHandler, value);
                    evt = System.Threading.Interlocked.CompareExchange(ref _dropDown, updated, eventHandler);
                }
                while (evt != eventHandler);
            }
        }

        /// <summary>
        /// Raises the <see cref="DropDown"/> event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnDropDown(EventArgs e)
        {
            // A null field means no handler is attached.
            if (_dropDown != null)
                _dropDown(this, e);
        }

        internal void RaiseDropDown()
        {
            // A disposed component raises no DropDown event.
            if (!IsDisposed)
                this.OnDropDown(EventArgs.Empty);
        }

        private EventHandler _dropDownClosed;
        /// <summary>
        /// Indicates that the drop-down portion of this element has closed.
        /// </summary>
        [C1Description("InputDropDown.DropDownClosed", "Indicates that the drop-down portion of this element has closed."), C1Category("DropDown", "Drop-Down")]
        public event EventHandler DropDownClosed
        {
            // Same compare-and-swap retry pattern as the DropDown accessors, applied to the
            // closed-event field.
            add
            {
                EventHandler eventHandler;
                EventHandler evt = _dropDownClosed;
                do
                {
                    eventHandler = evt;
                    EventHandler updated = (EventHandler)Delegate.Combine(eventHandler, value);
                    evt = System.Threading.Interlocked.CompareExchange(ref _dropDownClosed, updated, eventHandler);
                }
                while (evt != eventHandler);
            }
            remove
            {
                EventHandler eventHandler;
                EventHandler evt = _dropDownClosed;
                do
                {
                    eventHandler = evt;
                    EventHandler updated = (EventHandler)Delegate.Remove(eventHandler, value);
                    evt = System.Threading.Interlocked.CompareExchange(ref _dropDownClosed, updated, eventHandler);
                }
                while (evt != eventHandler);
            }
        }

        /// <summary>
        /// Raises the <see cref="DropDownClosed"/> event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnDropDownClosed(EventArgs e)
        {
            // A null field means nobody subscribed to the closed notification.
            if (_dropDownClosed != null)
                _dropDownClosed(this, e);
        }
        internal void RaiseDropDownClosed()
        {
            if (!IsDisposed)
            {
                // Mouse capture held by a window of the current thread is released before handlers
                // run, and only while the component is not disposed.
                C1.Win.C1InputPanel.NativeMethods.ReleaseCapture();
                this.OnDropDownClosed(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Being internal, this constructor lets only types in the same assembly derive from this
        /// class.
        /// </summary>
        internal InputDropDown()
        {
        }

        private DropDownBase XInputDropDown
        {
            get
            {
                // The cast throws InvalidCastException if the element is not a DropDownBase.
                return (DropDownBase)XInputElement;
            }
        }
    }
}
