#if !SMARTPHONE
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using C1.Win.C1InputPanel.Localization;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// Container for integrating standard C1InputPanel API with any additional controls.
	/// </summary>
	public class InputControlHost : InputComponent
	{
		/// <summary>Raised when the hosted <b>Control</b> is resized.</summary>
		[C1Category("Layout"), C1Description("InputControlHost.Resize", "Fires when the hosted control is resized.")]
		public event System.EventHandler Resize;
		/// <summary>Raised when the value of the <b>BackColor</b> property changes.</summary>
		[C1Category("PropertyChanged", "Property Changed"), C1Description("InputControlHost.BackColorChanged", "Fires when the value of the BackColor property changes.")]
		public event System.EventHandler BackColorChanged;
		/// <summary>Raised when the value of the <b>ForeColor</b> property changes.</summary>
		[C1Category("PropertyChanged", "Property Changed"), C1Description("InputControlHost.ForeColorChanged", "Fires when the value of the ForeColor property changes.")]
		public event System.EventHandler ForeColorChanged;
		/// <summary>Raised when the value of the <b>RightToLeft</b> property changes.</summary>
		[C1Category("PropertyChanged", "Property Changed"), C1Description("InputControlHost.RightToLeftChanged", "Fires when the value of the RightToLeft property changes.")]
		public event System.EventHandler RightToLeftChanged;
		/// <summary>Raised when the hosted <b>Control</b> is entered.</summary>
		[C1Category("Focus"), C1Description("InputControlHost.Enter", "Fires when the hosted control is entered.")]
		public event System.EventHandler Enter;
		/// <summary>Raised when the input focus leaves the hosted <b>Control</b>.</summary>
		[C1Category("Focus"), C1Description("InputControlHost.Leave", "Fires when the input focus leaves the hosted control.")]
		public event System.EventHandler Leave;
		/// <summary>Raised when the mouse pointer hovers over the hosted <b>Control</b>.</summary>
		[C1Category("Mouse"), C1Description("InputControlHost.MouseHover", "Fires when the mouse pointer hovers over the hosted control.")]
		public event System.EventHandler MouseHover;
		/// <summary>Raised when the hosted <b>Control</b> is redrawn.</summary>
		[C1Category("Appearance"), C1Description("InputControlHost.Paint", "Fires when the hosted control is redrawn.")]
		public event System.Windows.Forms.PaintEventHandler Paint;
		/// <summary>Raised when the value of the <b>Visible</b> property changes.</summary>
		[C1Category("PropertyChanged", "Property Changed"), C1Description("InputControlHost.VisibleChanged", "Fires when the value of the Visible property changes.")]
		public event System.EventHandler VisibleChanged;
		/// <summary>Raised when the value of the <b>Enabled</b> property changes.</summary>
		[C1Category("PropertyChanged", "Property Changed"), C1Description("InputControlHost.EnabledChanged", "Fires when the value of the Enabled property changes.")]
		public event System.EventHandler EnabledChanged;
		/// <summary>Raised when the user drags an item and the user releases the mouse button, indicating that the item should be dropped into the hosted <b>Control</b>.</summary>
		[C1Category("DragDrop", "Drag Drop"), C1Description("InputControlHost.DragDrop", "Fires when the user drags an item and the user releases the mouse button, indicating that the item should be dropped into the hosted control.")]
		public event System.Windows.Forms.DragEventHandler DragDrop;
		/// <summary>Raised when the user drags an item into the client area of the hosted <b>Control</b>.</summary>
		[C1Category("DragDrop", "Drag Drop"), C1Description("InputControlHost.DragEnter", "Fires when the user drags an item into the client area of the hosted control.")]
		public event System.Windows.Forms.DragEventHandler DragEnter;
		/// <summary>Raised when the user drags an item and the mouse pointer is no longer over the client area of the hosted <b>Control</b>.</summary>
		[C1Category("DragDrop", "Drag Drop"), C1Description("InputControlHost.DragLeave", "Fires when the user drags an item and the mouse pointer is no longer over the client area of the hosted control.")]
		public event System.EventHandler DragLeave;
		/// <summary>Raised when the user drags an item over the client area of the hosted <b>Control</b>.</summary>
		[C1Category("DragDrop", "Drag Drop"), C1Description("InputControlHost.DragOver", "Fires when the user drags an item over the client area of the hosted control.")]
		public event System.Windows.Forms.DragEventHandler DragOver;
		/// <summary>Raised during a drag-and-drop operation and allows the drag source to determine whether the drag-and-drop operation should be canceled.</summary>
		[C1Category("DragDrop", "Drag Drop"), C1Description("InputControlHost.QueryContinueDrag", "Fires during a drag-and-drop operation and allows the drag source to determine whether the drag-and-drop operation should be canceled.")]
		public event System.Windows.Forms.QueryContinueDragEventHandler QueryContinueDrag;
		/// <summary>Raised during a drag operation.</summary>
		[C1Category("DragDrop", "Drag Drop"), C1Description("InputControlHost.GiveFeedback", "Fires during a drag operation.")]
		public event System.Windows.Forms.GiveFeedbackEventHandler GiveFeedback;
		/// <include file='CXX/InputComponent.xml' path='C1Doc/Properties[@name="BoundValueChanged"]' />
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public event EventHandler BoundValueChanged;
		/// <include file='CXX/InputComponent.xml' path='C1Doc/Properties[@name="ChangeCommitted"]' />
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public event EventHandler ChangeCommitted;
		/// <include file='CXX/InputComponent.xml' path='C1Doc/Properties[@name="ChangeCanceled"]' />
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public event EventHandler ChangeCanceled;

		/// <summary>
		/// Initializes a new instance of the <see cref="InputControlHost"></see> class.
		/// </summary>
		public InputControlHost()
			: this(new Control())
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InputControlHost"></see> class.
		/// </summary>
		/// <param name="control">Control to host.</param>
		public InputControlHost(Control control)
		{
			if (control == null)
				throw new System.ArgumentNullException("control");
			XInputControlHost.HostedControl = control;
			this.AttachControlEvents(control);
			control.TabStop = false;
		}

		#region Private functionality

		private HostedControlElement XInputControlHost
		{
			get
			{
				return (HostedControlElement)XInputElement;
			}
		}

		internal override void CreateElement()
		{
			XInputElement = new HostedControlElement(this);
		}

		#endregion

		#region PublicMethods
		#region OnPropertyChanged

		#region PublicPrivate
		/// <summary>
		/// Gets the hosted Control from the InputControlHost object.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Control Control
		{
			get	{return XInputControlHost.HostedControl;}
		}
		/// <summary>
		/// Gets or sets the background color of the control.
		/// </summary>
		[C1Category("Appearance")]
		[C1Description("InputControlHost.BackColor", "The background color of the hosted control.")]
		public virtual Color BackColor
		{
			get { return Control.BackColor;}
			set { Control.BackColor = value; }
		}
		/// <summary>
		/// This method indicates whether the <see cref="BackColor"/> property should be persisted.
		/// </summary>
		protected virtual bool ShouldSerializeBackColor()
		{
			C1InputPanel panel = InputPanel;
			return !BackColor.Equals(panel != null ? panel.BackColor : Control.DefaultBackColor);
		}
		/// <summary>
		/// Resets the value of the <see cref="BackColor"/> property to its default value
		/// </summary>
		protected virtual void ResetBackColor()
		{
			Control.ResetBackColor();
		}
		/// <summary>
		/// Gets or sets the background image for the control.
		/// </summary>
		[Localizable(true), C1Category("Appearance"), DefaultValue(null)]
		[C1Description("InputControlHost.BackgroundImage", "The background image used for the hosted control.")]
		public virtual Image BackgroundImage
		{
			get { return Control.BackgroundImage;}
			set { Control.BackgroundImage = value; }
		}
		/// <summary>
		/// Gets or sets the background image layout for the control.
		/// </summary>
		[Localizable(true), C1Category("Appearance"), DefaultValue(ImageLayout.Tile)]
		[C1Description("InputControlHost.BackgroundImageLayout", "The background image layout used for the hosted control.")]
		public virtual ImageLayout BackgroundImageLayout
		{
			get { return Control.BackgroundImageLayout; }
			set { Control.BackgroundImageLayout = value; }
		}
		/// <summary>
		/// Gets or sets the foreground color of the control.
		/// </summary>
		[C1Category("Appearance")]
		[C1Description("InputControlHost.ForeColor", "The foreground color of the hosted control, which is used to display text.")]
		public virtual Color ForeColor
		{
			get { return Control.ForeColor;}
			set { Control.ForeColor = value; }
		}
		/// <summary>
		/// This method indicates whether the <see cref="ForeColor"/> property should be persisted.
		/// </summary>
		protected virtual bool ShouldSerializeForeColor()
		{
			C1InputPanel panel = InputPanel;
			return !ForeColor.Equals(panel != null ? panel.ForeColor : Control.DefaultForeColor);
		}
		/// <summary>
		/// Resets the value of the <see cref="ForeColor"/> property to its default value
		/// </summary>
		protected virtual void ResetForeColor()
		{
			Control.ResetForeColor();
		}
		/// <summary>
		/// Indicates whether the control can accept data that the user drags onto it.
		/// </summary>
		[C1Category("Behavior"), DefaultValue(false)]
		[C1Description("InputControlHost.AllowDrop", "Indicates whether the hosted control can accept data that the user drags onto it.")]
		public virtual bool AllowDrop
		{
			get { return Control.AllowDrop; }
			set { Control.AllowDrop = value; }
		}
		/// <summary>
		/// Indicates whether the control raises validation events.
		/// </summary>
		[C1Category("Focus"), DefaultValue(true)]
		[C1Description("InputControlHost.CausesValidation", "Indicates whether the hosted control raises validation events.")]
		public bool CausesValidation
		{
			get	{return Control.CausesValidation;}
			set	{ Control.CausesValidation = value; }
		}
		/// <summary>
		/// Determines if the hosted control can receive focus.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CanFocus
		{
			get { return Control.CanFocus; }
		}
		/// <summary>
		/// Determines if the hosted control can be selected, either directly or programmatically.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CanSelect
		{
			get { return Control.CanSelect; }
		}
		/// <summary>
		/// Gets a value indicating whether the hosted control has input focus.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override bool Focused
		{
			get { return Control.Focused; }
		}
		/// <summary>
		/// Gets or sets the font of the text displayed by the hosted control.
		/// </summary>
		[Localizable(true), C1Category("Appearance")]
		[C1Description("InputControlHost.Font", "The font used to display text in the hosted control.")]
		public virtual Font Font
		{
			get { return Control.Font; }
			set { Control.Font = value; }
		}
		/// <summary>
		/// This method indicates whether the <see cref="Font"/> property should be persisted.
		/// </summary>
		protected virtual bool ShouldSerializeFont()
		{
			C1InputPanel panel = InputPanel;
			return !Font.Equals(panel != null ? panel.Font : Control.DefaultFont);
		}
		/// <summary>
		/// Resets the value of the <see cref="Font"/> property to its default value
		/// </summary>
		protected virtual void ResetFont()
		{
			Control.ResetFont();
		}
		/// <summary>
		/// Gets or sets a value indicating whether the hosted control should draw text to the left of the bounds 
		/// of the control instead of to the right. This property is used mainly for right-to-left languages.
		/// </summary>
		[Localizable(true), C1Category("Appearance")]
		[C1Description("InputControlHost.RightToLeft", "Indicates whether the hosted control should draw right-to-left for RTL languages.")]
		public virtual RightToLeft RightToLeft
		{
			get { return Control.RightToLeft; }
			set { Control.RightToLeft = value; }
		}
		/// <summary>
		/// This method indicates whether the <see cref="RightToLeft"/> property should be persisted.
		/// </summary>
		protected virtual bool ShouldSerializeRightToLeft()
		{
			C1InputPanel panel = InputPanel;
			return !RightToLeft.Equals(panel != null ? panel.RightToLeft : RightToLeft.No);
		}
		/// <summary>
		/// Resets the value of the <see cref="RightToLeft"/> property to its default value
		/// </summary>
		protected virtual void ResetRightToLeft()
		{
			Control.ResetRightToLeft();
		}
		/// <summary>
		/// Gets or sets the text associated with this control.
		/// </summary>
		public override string Text
		{
			get { return Control.Text;}
			set { Control.Text = value; }
		}
		#endregion// PublicPrivate
		#region NotSupportedProperties

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(false)]
		public override object BoundValue
		{
			get { return base.BoundValue; }
			set { }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override object DataSource
		{
			get { return base.DataSource; }
			set { }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override string DataField
		{
			get { return base.DataField; }
			set { }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool DisableOnNoData
		{
			get	{return base.DisableOnNoData;}
			set	{}
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Localizable(false)]
		public override bool FontPadding
		{
			get	{return base.FontPadding;}
			set	{}
		}
		#endregion// NotSupportedProperties
		#endregion// OnPropertyChanged

		#region OnEvents
		#region Layout
		/// <summary>
		/// Occurs when the hosted control is resized.
		/// </summary>
		protected virtual void OnResize(EventArgs e)
		{
			if (Resize != null)
				Resize(this, e);
		}
		#endregion// Layout
		#region PropertyChanged
		/// <summary>
		/// Occurs when the value of the background color changes.
		/// </summary>
		protected virtual void OnBackColorChanged(EventArgs e)
		{
			if (BackColorChanged != null)
				BackColorChanged(this, e);
		}
		/// <summary>
		/// Occurs when the value of the foreground color changes.
		/// </summary>
		protected virtual void OnForeColorChanged(EventArgs e)
		{
			if (ForeColorChanged != null)
				ForeColorChanged(this, e);
		}
		/// <summary>
		/// Occurs when the value of the <see cref="RightToLeft"/> property changes.
		/// </summary>
		protected virtual void OnRightToLeftChanged(EventArgs e)
		{
			if (RightToLeftChanged != null)
				RightToLeftChanged(this, e);
		}
		#endregion// PropertyChanged
		#region Focus
		/// <summary>
		/// Occurs when the hosted control is entered.
		/// </summary>
		protected virtual void OnEnter(EventArgs e)
		{
			if (Enter != null)
				Enter(this, e);
		}
		/// <summary>
		/// Occurs when the input focus leaves the hosted Control object.
		/// </summary>
		protected virtual void OnLeave(EventArgs e)
		{
			if (Leave != null)
				Leave(this, e);
		}
		#endregion// Focus
		#region Mouse
		/// <summary>
		/// Occurs when the mouse pointer hovers over the hosted Control object.
		/// </summary>
		protected virtual void OnMouseHover(EventArgs e)
		{
			if (MouseHover != null)
				MouseHover(this, e);
		}
		#endregion// Mouse
		#region Paint
		/// <summary>
		/// Occurs when the hosted control is redrawn.
		/// </summary>
		protected virtual void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			if (Paint != null)
				Paint(this, e);
		}
		#endregion// Paint
		#region VisibleProperty
		/// <summary>
		/// Occurs when the value of the <see cref="Visible"/> property changes.
		/// </summary>
		protected virtual void OnVisibleChanged(EventArgs e)
		{
			if (VisibleChanged != null)
				VisibleChanged(this, e);
		}
		/// <summary>
		/// Occurs when the value of the <see cref="Enabled"/> property changes.
		/// </summary>
		protected virtual void OnEnabledChanged(EventArgs e)
		{
			if (EnabledChanged != null)
				EnabledChanged(this, e);
		}
		#endregion// VisibleProperty
		#region DragDrop
		/// <summary>
		/// Occurs when a drag-and-drop operation is completed.
		/// </summary>
		protected virtual void OnDragDrop(System.Windows.Forms.DragEventArgs e)
		{
			if (DragDrop != null)
				DragDrop(this, e);
		}
		/// <summary>
		/// Occurs when a drag operation moves within the hosted control.
		/// </summary>
		protected virtual void OnDragEnter(System.Windows.Forms.DragEventArgs e)
		{
			if (DragEnter != null)
				DragEnter(this, e);
		}
		/// <summary>
		/// Occurs when the pointer leaves the hosted control's client area during a drag-and-drop operation.
		/// </summary>
		protected virtual void OnDragLeave(EventArgs e)
		{
			if (DragLeave != null)
				DragLeave(this, e);
		}
		/// <summary>
		/// Occurs when the pointer is dragged over the hosted control's client area during a drag-and-drop operation.
		/// </summary>
		protected virtual void OnDragOver(System.Windows.Forms.DragEventArgs e)
		{
			if (DragOver != null)
				DragOver(this, e);
		}
		/// <summary>
		/// Occurs during a drag-and-drop operation and allows the drag source to determine whether the drag-and-drop operation should be canceled.
		/// </summary>
		protected virtual void OnQueryContinueDrag(System.Windows.Forms.QueryContinueDragEventArgs e)
		{
			if (QueryContinueDrag != null)
				QueryContinueDrag(this, e);
		}
		#endregion// DragDrop
		#region DragDrop2
		/// <summary>
		/// Occurs during a drag operation.
		/// </summary>
		protected virtual void OnGiveFeedback(System.Windows.Forms.GiveFeedbackEventArgs e)
		{
			if (GiveFeedback != null)
				GiveFeedback(this, e);
		}
		#endregion// DragDrop2
		#endregion// OnEvents
		#endregion// PublicMethods
		#region ProtectedMethods
		#region OnMethods
		/// <include file='CXX/InputComponent.xml' path='C1Doc/Methods[@name="Focus"]' />
		public override bool Focus()
		{
			return Control.Focus();
		}
		#endregion// OnMethods
		#region EventDispatching

		/// <summary>
		/// Occurs when <b>InputControlHost</b> subscribes on the called <b>Control</b> events.
		/// </summary>
		/// <param name="control">Subscribing <b>Control</b>.</param>
		protected virtual void OnSubscribeControlEvents(Control control)
		{
			control.Click += new EventHandler(this.control_Click);
			control.BackColorChanged += new EventHandler(this.control_BackColorChanged);
			control.DoubleClick += new EventHandler(this.control_DoubleClick);
			control.DragDrop += new DragEventHandler(this.control_DragDrop);
			control.DragEnter += new DragEventHandler(this.control_DragEnter);
			control.DragLeave += new EventHandler(this.control_DragLeave);
			control.DragOver += new DragEventHandler(this.control_DragOver);
			control.Enter += new EventHandler(this.control_Enter);
			control.EnabledChanged += new EventHandler(this.control_EnabledChanged);
			control.ForeColorChanged += new EventHandler(this.control_ForeColorChanged);
			control.GiveFeedback += new GiveFeedbackEventHandler(this.control_GiveFeedback);
			control.GotFocus += new EventHandler(this.control_GotFocus);
			control.Leave += new EventHandler(this.control_Leave);
			control.LostFocus += new EventHandler(this.control_LostFocus);
			control.KeyDown += new KeyEventHandler(this.control_KeyDown);
			control.KeyPress += new KeyPressEventHandler(this.control_KeyPress);
			control.KeyUp += new KeyEventHandler(this.control_KeyUp);
			control.MouseDown += new MouseEventHandler(this.control_MouseDown);
			control.MouseEnter += new EventHandler(control_MouseEnter);
			control.MouseHover += new EventHandler(this.control_MouseHover);
			control.MouseLeave += new EventHandler(control_MouseLeave);
			control.MouseMove += new MouseEventHandler(this.control_MouseMove);
			control.MouseUp += new MouseEventHandler(this.control_MouseUp);
			control.Paint += new PaintEventHandler(this.control_Paint);
			control.QueryContinueDrag += new QueryContinueDragEventHandler(this.control_QueryContinueDrag);
			control.Resize += new EventHandler(this.control_Resize);
			control.RightToLeftChanged += new EventHandler(control_RightToLeftChanged);
			control.TextChanged += new EventHandler(this.control_TextChanged);
			control.VisibleChanged += new EventHandler(this.control_VisibleChanged);
			control.Validating += new System.ComponentModel.CancelEventHandler(this.control_Validating);
			control.Validated += new EventHandler(this.control_Validated);
		}

		/// <summary>
		/// Occurs when <b>InputControlHost</b> unsubscribes from the called <b>Control</b> events.
		/// </summary>
		/// <param name="control">Unsubscribed <b>Control</b>.</param>
		protected virtual void OnUnsubscribeControlEvents(Control control)
		{
			control.Click -= new EventHandler(this.control_Click);
			control.BackColorChanged -= new EventHandler(this.control_BackColorChanged);
			control.DoubleClick -= new EventHandler(this.control_DoubleClick);
			control.DragDrop -= new DragEventHandler(this.control_DragDrop);
			control.DragEnter -= new DragEventHandler(this.control_DragEnter);
			control.DragLeave -= new EventHandler(this.control_DragLeave);
			control.DragOver -= new DragEventHandler(this.control_DragOver);
			control.Enter -= new EventHandler(this.control_Enter);
			control.EnabledChanged -= new EventHandler(this.control_EnabledChanged);
			control.ForeColorChanged -= new EventHandler(this.control_ForeColorChanged);
			control.GiveFeedback -= new GiveFeedbackEventHandler(this.control_GiveFeedback);
			control.GotFocus -= new EventHandler(this.control_GotFocus);
			control.Leave -= new EventHandler(this.control_Leave);
			control.LostFocus -= new EventHandler(this.control_LostFocus);
			control.KeyDown -= new KeyEventHandler(this.control_KeyDown);
			control.KeyPress -= new KeyPressEventHandler(this.control_KeyPress);
			control.KeyUp -= new KeyEventHandler(this.control_KeyUp);
			control.MouseDown -= new MouseEventHandler(this.control_MouseDown);
			control.MouseEnter -= new EventHandler(control_MouseEnter);
			control.MouseHover -= new EventHandler(this.control_MouseHover);
			control.MouseLeave -= new EventHandler(control_MouseLeave);
			control.MouseMove -= new MouseEventHandler(this.control_MouseMove);
			control.MouseUp -= new MouseEventHandler(this.control_MouseUp);
			control.Paint -= new PaintEventHandler(this.control_Paint);
			control.QueryContinueDrag -= new QueryContinueDragEventHandler(this.control_QueryContinueDrag);
			control.Resize -= new EventHandler(this.control_Resize);
			control.RightToLeftChanged -= new EventHandler(control_RightToLeftChanged);
			control.TextChanged -= new EventHandler(this.control_TextChanged);
			control.VisibleChanged -= new EventHandler(this.control_VisibleChanged);
			control.Validating -= new System.ComponentModel.CancelEventHandler(this.control_Validating);
			control.Validated -= new EventHandler(this.control_Validated);
		}

		#region RedirectedControlEvents

		private void control_Click(object sender, EventArgs e)
		{
			RaiseClick(false);
		}

		private void control_BackColorChanged(object sender, EventArgs e)
		{
			if (!IsDisposed)
				OnBackColorChanged(e);
		}

		private void control_DoubleClick(object sender, EventArgs e)
		{
			RaiseDoubleClick(false);
		}

		private void control_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (!IsDisposed)
				OnDragDrop(e);
		}

		private void control_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (!IsDisposed)
				OnDragEnter(e);
		}

		private void control_DragLeave(object sender, EventArgs e)
		{
			if (!IsDisposed)
				OnDragLeave(e);
		}

		private void control_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (!IsDisposed)
				OnDragOver(e);
		}

		private void control_Enter(object sender, EventArgs e)
		{
			if (!IsDisposed)
			{
				this.OnEnter(e);
			}
		}

		private void control_EnabledChanged(object sender, EventArgs e)
		{
			if (!IsDisposed)
				OnEnabledChanged(e);
		}

		private void control_ForeColorChanged(object sender, EventArgs e)
		{
			if (!IsDisposed)
				OnForeColorChanged(e);
		}

		private void control_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
		{
			if (!IsDisposed)
				OnGiveFeedback(e);
		}

		private void control_GotFocus(object sender, EventArgs e)
		{
			if (!IsDisposed)
			{
				HostedControlElement xControlHost = this.XInputControlHost;
				if (xControlHost.IsFlag1())
					return;
				if (InputPanel != null && (InputPanel.inputElement != null && !object.ReferenceEquals((object)InputPanel.inputElement, (object)this.XInputElement)))
				{
					bool handleElementFocus = InputPanel.HandleElementFocus;
					InputPanel.HandleElementFocus = false;
					InputPanel.Focus();
					InputPanel.HandleElementFocus = handleElementFocus;
					InputPanel.inputElement.Activate();
				}
				else
				{
					if (!xControlHost.IsActivating())
					{
						xControlHost.SetActivating(true);
						xControlHost.Activate();
						xControlHost.SetActivating(false);
					}
					this.RaiseGotFocus();
				}
			}
		}

		private void control_Leave(object sender, EventArgs e)
		{
			if (!IsDisposed)
				OnLeave(e);
		}

		private void control_LostFocus(object sender, EventArgs e)
		{
			this.RaiseLostFocus();
		}

		private void control_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.RaiseKeyDown(e);
		}

		private void control_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			this.RaiseKeyPress(e);
		}

		private void control_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.RaiseKeyUp(e);
		}

		private void control_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			RaiseMouseDown(e);
		}

		private void control_MouseEnter(object sender, EventArgs e)
		{
			RaiseMouseEnter(e);
		}

		private void control_MouseHover(object sender, EventArgs e)
		{
			if (!IsDisposed)
				OnMouseHover(e);
		}

		private void control_MouseLeave(object sender, EventArgs e)
		{
			RaiseMouseLeave(e);
		}

		private void control_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.RaiseMouseMove(e);
		}

		private void control_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.RaiseMouseUp(e);
		}

		private void control_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (!IsDisposed)
				OnPaint(e);
		}

		private void control_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
		{
			if (!IsDisposed)
				OnQueryContinueDrag(e);
		}

		private void control_Resize(object sender, EventArgs e)
		{
			if (!IsDisposed)
				OnResize(e);
		}

		private void control_RightToLeftChanged(object sender, EventArgs e)
		{
			if(!IsDisposed)
				OnRightToLeftChanged(e);
		}

		private void control_TextChanged(object sender, EventArgs e)
		{
			this.RaiseTextChanged();
		}

		private void control_VisibleChanged(object sender, EventArgs e)
		{
			if (!IsDisposed)
			{
				if(this.XInputControlHost.IsVisible() != Control.Visible || !this.XInputControlHost.ConsumeFocusRequest())
					return;
				OnVisibleChanged(e);
			}
		}

		private void control_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!IsDisposed)
			{
				if (this.XInputControlHost.IsFlag1())
					return;
				this.RaiseValidating(e);
			}
		}

		private void control_Validated(object sender, EventArgs e)
		{
			if (!IsDisposed)
			{
				if (this.XInputControlHost.IsFlag1())
					return;
				this.RaiseValidated(e);
			}
		}

		#endregion //RedirectedControlEvents

		#endregion// EventDispatching
		#region Methods_Virtual
		internal override NewItemType GetItemType()
		{
			return NewItemType.InputControlHost;
		}

		#region ShouldSerialize_Reset
		/// <summary>This method indicates whether the <see cref="InputComponent.ElementHeight"/> property should be persisted.</summary>
		protected override bool ShouldSerializeElementHeight()
		{
            return Height == -1
                || EffectiveVerticalAlign != InputContentAlignment.Spread;
		}
		/// <summary>Hides the native Reset.</summary>
		protected override void ResetElementHeight()
		{
		}
		protected override bool ShouldSerializeElementWidth()
		{
            return Width == -1
                || EffectiveHorizontalAlign != InputContentAlignment.Spread;
		}
		protected override void ResetElementWidth()
		{
		}
		#endregion// ShouldSerialize_Reset
		#endregion// Methods_Virtual
		#endregion// ProtectedMethods
		#region Internals
		#region InternalMethods
		#region Methods_Virtual

		internal override Control ContainedControl
		{
			get {return Control;}
		}

		internal override bool ShouldAttachBindingEvents
		{
			get { return false; }
		}

		internal override bool SupportDoubleClick
		{
			get {return false;}
		}

		internal override bool SupportMouseEvents
		{
			get {return false;}
		}

		#endregion// Methods_Virtual
		#region OtherMethods

		internal override void UpdateReadOnly()
		{
			Control ctrl = Control;
			if (ctrl != null)
			{
				try
				{
                    // ignore exceptions related to invoking ReadOnly setter
					System.Reflection.PropertyInfo prop = ctrl.GetType().GetProperty("ReadOnly", typeof(bool));
					if (prop != null && prop.CanWrite)
						prop.SetValue(ctrl, this.IsReadOnly, null);
				}
				catch {}
			}
		}
		
		internal override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			Control ctrl = Control;
            C1InputPanel inputPanel = InputPanel;
			if (ctrl != null && inputPanel != null)
                ctrl.BindingContext = inputPanel.BindingContext;
		}

		#region ControlEventHandling

		internal void AttachControlEvents(Control control)
		{
			OnSubscribeControlEvents(control);
		}

		internal void DetachControlEvents(Control control)
		{
			OnUnsubscribeControlEvents(control);
		}


		#endregion //ControlEventHandling


		#endregion// OtherMethods
		#endregion// InternalMethods
		#endregion// Internals
	}
}
#endif
