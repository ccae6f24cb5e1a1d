/*
 * A Windows Forms control that parses its Text as markup into a BodyElement tree, paints that
 * tree, and raises a link event when an anchor is clicked. Changes to color, font, background
 * image or layout, and the two flags rebuild the tree through _initialize. _initialize then calls
 * RefreshContent to reload the markup, start or stop the animation timer, resize with FitToContent
 * and repaint. Measuring and painting share one tree, so each of them sets the tree's width and
 * height before laying out. Render paints directly when the target's DPI matches the control's
 * own, and otherwise draws a bitmap built by HtmlPaginator.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using Overlay.Framework.Html;
using C1.Util.Licensing;
using C1.Win.C1InputPanel;

namespace Overlay.Framework {
	#region HtmlLabel

	[ToolboxItem(false)]
	internal class HtmlLabel : Control {
		#region Object Model

		/// <summary>
		/// SetBackgroundLayout only rebuilds when the value changes, so the explicit _initialize
		/// call makes sure _html exists. The cursor is captured afterwards as the baseline that
		/// OnMouseMove falls back to.
		/// </summary>
		public HtmlLabel() {
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			AutoSize = false;
			SetBackgroundLayout(ChoiceKind.Choice6);
			_initialize();
			_defaultCursor = Cursor;
		}

		#endregion

		#region Licensing

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void CheckLicense() {
			ProviderInfo.Validate(typeof(HtmlLabel), this);
		}

		#endregion

		#region Public Methods

		public BorderStyle GetBorderStyle() {
			return _borderStyle;
		}

		/// <summary>
		/// UpdateStyles re-reads CreateParams so the new border bits apply. FitToContent follows
		/// because the border changes the gap between Width and ClientSize.Width.
		/// </summary>
		public void SetBorderStyle(BorderStyle value) {
			if (_borderStyle == value) {
				return;
			}

			_borderStyle = value;
			UpdateStyles();
			FitToContent();
		}

		public string GetHtml() {
			return base.Text;
		}

		/// <summary>
		/// Assigning base.Text raises OnTextChanged, which re-parses the markup through
		/// RefreshContent.
		/// </summary>
		public void SetHtml(string value) {
			base.Text = value;
		}

		public ImageCollection GetImageCollection() {
			return _imageCollection;
		}

		/// <summary>
		/// The image map is only applied on the next RefreshContent, so setting the collection
		/// alone does not repaint.
		/// </summary>
		public void SetImageCollection(ImageCollection value) {
			_imageCollection = value;
		}

		public bool GetRenderEnabled() {
			return _interactic;
		}

		/// <summary>
		/// The flag is copied into AutoRefresh of a newly built BodyElement, so a change needs a
		/// full rebuild.
		/// </summary>
		public void SetRenderEnabled(bool value) {
			if (_interactic != value) {
				_interactic = value;
				_initialize();
			}
		}

		public ChoiceKind GetBackgroundLayout() {
			return _backgroundLayout;
		}

		public void SetBackgroundLayout(ChoiceKind value) {
			if (value != _backgroundLayout) {
				_backgroundLayout = value;
				_initialize();
				base.OnBackgroundImageLayoutChanged(EventArgs.Empty);
			}
		}

		public Image GetBackgroundImage() {
			return _backgroundImage;
		}

		public void SetBackgroundImage(Image value) {
			if (_backgroundImage != value) {
				_backgroundImage = value;
				_initialize();
				OnBackgroundImageChanged(EventArgs.Empty);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public object GetDocument() {
			return _html;
		}

		#endregion

		#region Public Event

		internal void AddLinkClicked(LinkClickEventHandler handler) {
			_linkClicked += handler;
		}

		internal void RemoveLinkClicked(LinkClickEventHandler handler) {
			_linkClicked -= handler;
		}

		protected virtual void OnLinkClicked(LinkClickEventArgs args) {
			if (_linkClicked != null) {
				_linkClicked(this, args);
			}
		}

		#endregion

		#region Support Method for InputPanel

		/// <summary>
		/// The layout is done with the control's screen Graphics, and width and height are both
		/// reset to -1 before the size is read.
		/// </summary>
		public Size MeasureSize() {
			using (Graphics graphics = CreateGraphics()) {
				_html.SetHeight(-1);
				_html.SetWidth(-1);
				_html.OnPaint(graphics);
				Size size = _html.GetSize();

				return size;
			}
		}

		/// <summary>
		/// The width stays at boundsWidth after this call; the next paint or measurement sets it
		/// again.
		/// </summary>
		public Size MeasureSizeWithWidth(int boundsWidth) {
			using (Graphics graphics = CreateGraphics()) {
				_html.SetWidth(boundsWidth);
				_html.SetHeight(-1);
				_html.OnPaint(graphics);
				Size size = _html.GetSize();

				return size;
			}
		}

		public void Render(Graphics graphics, Rectangle bounds) {
			Single graphicsDpiX = 0f;
			using (Graphics graphics2 = CreateGraphics()) {
				graphicsDpiX = graphics2.DpiX;
			}

			if (graphics.DpiX == graphicsDpiX) {
				Region clip = graphics.Clip;
				graphics.IntersectClip(bounds);
				_html.SetWidth(bounds.Width);
				_html.SetHeight(bounds.Height);
				_html.Paint(graphics, bounds);
				_html.SetHeight(-1);
				_html.SetWidth(-1);
				graphics.Clip = clip;
			} else {
				RenderPage(graphics, (RectangleF)bounds, 0);
			}
		}

		/// <summary>
		/// BackBrush is built from ForeColor in _initialize, so the text is drawn in the control's
		/// foreground color. The return value is desiredLines while it is below TotalLines; for
		/// example, 50 of 120 returns 50, and reaching 120 returns Int32.MaxValue.
		/// </summary>
		public Int32 RenderPage(Graphics graphics, RectangleF bounds, Int32 lineOffset) {
			Brush brush = Brushes.Black;
			if (_html.GetStyle() != null) {
				brush = _html.GetStyle().BackBrush;
			}
			_richTextBoxAgent.BuildText(this.GetHtml(), Font, brush, bounds.Width);

			Int32 desiredLines;
			Image image = _richTextBoxAgent.GetBitmap(bounds, lineOffset, out desiredLines);
			graphics.DrawImage(image, bounds);

			if (desiredLines < _richTextBoxAgent.TotalLines)
				return desiredLines;
			else
				return Int32.MaxValue;
		}

		#endregion

		#region Private Properties

		/// <summary>
		/// Created lazily, and the images flag is copied only at creation. _initialize clears the
		/// field so a later flag change reaches a new instance.
		/// </summary>
		private HtmlPaginator _richTextBoxAgent
		{
			get
			{
				if (_richTextBoxAgentField == null)
				{
					_richTextBoxAgentField = new HtmlPaginator();
					_richTextBoxAgentField.DisableTextBoxEvents = this.GetImagesEnabled();
				}
				return _richTextBoxAgentField;
			}
		}

		internal bool GetImagesEnabled() {
			return _disableTextBoxEvents;
		}

		/// <summary>
		/// The flag is passed to the BodyElement constructor, so changing it rebuilds the tree.
		/// </summary>
		internal void SetImagesEnabled(bool value) {
			if (_disableTextBoxEvents != value) {
				_disableTextBoxEvents = value;
				this._initialize();
			}
		}

		#endregion

		#region Override Properties

		public override bool AutoSize {
			get {
				return base.AutoSize;
			}

			set {
				if (base.AutoSize != value) {
					base.AutoSize = value;
					FitToContent();
				}
			}
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Only the width is pushed to the tree; the rectangle is shrunk by Padding on all four
		/// sides.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			Rectangle targetRectangle = ClientRectangle;
			targetRectangle.X += Padding.Left;
			targetRectangle.Y += Padding.Top;
			targetRectangle.Width -= (Padding.Left + Padding.Right);
			targetRectangle.Height -= (Padding.Top + Padding.Bottom);
			_html.SetWidth(targetRectangle.Width);

			_html.Paint(e.Graphics, targetRectangle);

			base.OnPaint(e);
		}

		[UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
		protected override Boolean ProcessMnemonic(Char charCode) {
			if (_IsInputCharSensitive(this) && IsMnemonic(charCode, this.GetHtml()) == true) {
				Control parentControl = this.Parent;
				if (parentControl != null) {
					if (parentControl.SelectNextControl(this, true, false, true, false) == true &&
						parentControl.ContainsFocus == false) {
						parentControl.Focus();
					}
					return true;
				}
			}
			return false;
		}

		protected override void OnTextChanged(EventArgs e) {
			RefreshContent();
			base.OnTextChanged(e);
		}

		/// <summary>
		/// Colors and font are baked into the BoxStyle brushes, so each change rebuilds the tree.
		/// </summary>
		protected override void OnBackColorChanged(EventArgs e) {
			_initialize();
			base.OnBackColorChanged(e);
		}

		protected override void OnForeColorChanged(EventArgs e) {
			_initialize();
			base.OnForeColorChanged(e);
		}

		protected override void OnFontChanged(EventArgs e) {
			_initialize();
			base.OnFontChanged(e);
		}

		protected override void OnSizeChanged(EventArgs e) {
			FitToContent();
			base.OnSizeChanged(e);
		}

		protected override void OnPaddingChanged(EventArgs e) {
			FitToContent();
			base.OnPaddingChanged(e);
		}

		/// <summary>
		/// The scan walks backward through the clicked element's siblings to the nearest AnchorTag.
		/// For siblings [open A, text, close A, text2], clicking text finds the open A and raises
		/// the event. Clicking text2 meets the closing tag first and raises nothing.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);

			if (Enabled == false) {
				return;
			}

			Element selected = _html.HitTest(new Point(e.X, e.Y));
			if (selected == null || selected.GetParent() == null) {
				return;
			}
			ItemList elements = selected.GetParent().GetChildren();
			for (Int32 i = elements.IndexOf(selected); i >= 0; i--) {
				AnchorTag anchor = elements.GetItem(i) as AnchorTag;
				if (anchor != null) {
					if (anchor.IsOpening() == false) {
						break;
					}
					LinkClickEventArgs ea = new LinkClickEventArgs(e.Button, anchor.GetHref(), anchor.GetTarget());
					OnLinkClicked(ea);
					break;
				}
			}
		}

		/// <summary>
		/// The cursor comes from the nearest ancestor, the element itself included, whose effective
		/// style names one. The flag stops OnCursorChanged from recording this hover cursor as the
		/// new default.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);

			if (Enabled == false) {
				return;
			}

			Cursor newCursor = null;
			for (Element element = _html.HitTest(new Point(e.X, e.Y)); element != null; element = element.GetParent()) {
				Cursor suggestedCursor = element.GetEffectiveStyle().Cursor;
				if (suggestedCursor != null) {
					newCursor = suggestedCursor;
					break;
				}
			}

			_isDefaultCursorNeedSetting = true;
			if (newCursor != null) {
				Cursor = newCursor;
			} else if (Cursor != _defaultCursor) {
				Cursor = _defaultCursor;
			}
			_isDefaultCursorNeedSetting = false;
		}

		/// <summary>
		/// Only cursor changes made from outside OnMouseMove become the fallback cursor.
		/// </summary>
		protected override void OnCursorChanged(EventArgs e) {
			base.OnCursorChanged(e);
			if (_isDefaultCursorNeedSetting == false) {
				_defaultCursor = Cursor;
			}
		}

		protected override CreateParams CreateParams {
			[SecurityPermission(SecurityAction.LinkDemand)]
			get {
				CreateParams cp = base.CreateParams;
				cp.Style = cp.Style | WS_CLIPSIBLINGS | WS_CLIPCHILDREN;
				switch (_borderStyle) {
					case BorderStyle.FixedSingle:
						cp.Style |= WS_BORDER;
						break;
					case BorderStyle.Fixed3D:
						cp.ExStyle |= WS_EX_CLIENTEDGE;
						break;
				}
				return cp;
			}
		}

		/// <summary>
		/// The animation timer is released here because it holds a Tick handler bound to this
		/// control.
		/// </summary>
		protected override void Dispose(Boolean disposing) {
			if (_timer != null) {
				_timer.Dispose();
				_timer = null;
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Special Initialize

		/// <summary>
		/// The previous style's two brushes are disposed before new ones replace them; on the first
		/// call _html is null and this step is skipped.
		/// </summary>
		private void _initialize() {
			if (_html != null && _html.GetStyle() != null) {
				BoxStyle oldStyle = _html.GetStyle();
				if (oldStyle.FillBrush != null) oldStyle.FillBrush.Dispose();
				if (oldStyle.BackBrush != null) oldStyle.BackBrush.Dispose();
			}
			BoxStyle style = new BoxStyle();
			style.FillBrush = new SolidBrush(BackColor);
			style.BackBrush = new SolidBrush(ForeColor);
			style.Font = Font;
			// A 3-pixel margin is applied on every edge around the content.
			style.Margin = new BoxEdges(3);
			if (GetBackgroundImage() != null) {
				style.BackImage = GetBackgroundImage();
				style.ImagePlacement = ImageAlignment.TopLeft;
				switch (GetBackgroundLayout()) {
					case ChoiceKind.Choice1:
						style.ImageLayout = ImageScaling.Clip;
						break;
					case ChoiceKind.Choice2:
						style.ImageLayout = ImageScaling.Tile;
						break;
					case ChoiceKind.Choice3:
						style.ImagePlacement = ImageAlignment.MiddleCenter;
						style.ImageLayout = ImageScaling.Clip;
						break;
					case ChoiceKind.Choice4:
						style.ImageLayout = ImageScaling.Stretch;
						break;
					case ChoiceKind.Choice5:
						style.ImagePlacement = ImageAlignment.MiddleCenter;
						style.ImageLayout = ImageScaling.Scale;
						break;
					case ChoiceKind.Choice6:
						style.ImageLayout = ImageScaling.TileStretch;
						break;
				}
			}

			// Any cached HtmlPaginator is discarded so it is rebuilt with the current flag and
			// text.
			_html = new BodyElement(style, _disableTextBoxEvents);
			_html.AutoRefresh = _interactic;
			_richTextBoxAgentField = null;
			RefreshContent();
		}

		#endregion

		#region Support Private Methods

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void RefreshContent() {
			if (_imageCollection != null) {
				_html.Attributes = _imageCollection._GetImageMap();
			}
			// Empty markup is replaced with a non-breaking space so the tree always has content to
			// lay out.
			_html.Html = (GetHtml().Length > 0) ? this.GetHtml() : "&nbsp;";

			if (_html.HasAnimatedImages) {
				// A timer is created only once while animated images exist; it ticks every 80 ms.
				if (_timer == null) {
					_timer = new Timer();
					_timer.Interval = 80;
					_timer.Tick += new EventHandler(_scriptExecuting);
					_timer.Start();
				}
			} else if (_timer != null) {
				_timer.Dispose();
				_timer.Stop();
				_timer = null;
			}

			FitToContent();
			Invalidate();
		}

		/// <summary>
		/// Each tick passes a counter that grows from zero and is never reset, then repaints.
		/// </summary>
		private void _scriptExecuting(Object sender, EventArgs e) {
			_html.AdvanceAnimation(_currentTick++);
			Invalidate();
		}

		/// <summary>
		/// Walks up the parent chain; any disabled or hidden ancestor makes the result false.
		/// </summary>
		private Boolean _IsInputCharSensitive(Control ctrl) {
			if (ctrl.Enabled == false || ctrl.Visible == false) {
				return false;
			}

			return (ctrl.Parent == null) ? true : _IsInputCharSensitive(ctrl.Parent);
		}

		/// <summary>
		/// This runs only when AutoSize is on. The extra size adds Padding to the non-client
		/// border: Padding 2+2 with Width - ClientSize.Width = 2 gives 6.
		/// </summary>
		internal void FitToContent() {
			if (AutoSize == true) {
				using (Graphics graphics = CreateGraphics()) {
					_html.SetHeight(-1);
					_html.SetWidth(-1);
					_html.OnPaint(graphics);

					Int32 PaddingTotalWidth = this.Padding.Horizontal + this.Width - this.ClientSize.Width;
					Int32 PaddingTotalHeight = this.Padding.Vertical + this.Height - this.ClientSize.Height;

					Size size = _html.GetSize();
					size.Width += PaddingTotalWidth;
					size.Height += PaddingTotalHeight;

					// A Top or Bottom dock keeps the current width, a Left or Right dock keeps the
					// height, and Fill keeps the whole size.
					switch (this.Dock) {
						case DockStyle.Top:
						case DockStyle.Bottom:
							size.Width = this.Width;
							break;
						case DockStyle.Left:
						case DockStyle.Right:
							size.Height = this.Height;
							break;
						case DockStyle.Fill:
							size = this.Size;
							break;
                        default:
							// If the content is wider than a positive MaximumSize.Width, it is
							// laid out again wrapped to that width. For example, 406 against a
							// maximum of 200 lays out at 194 and then adds back 6.
							Int32 maximumSizeWidth = MaximumSize.Width;
							if (maximumSizeWidth > 0 && size.Width > maximumSizeWidth) {
								_html.SetHeight(-1);
								_html.SetWidth(maximumSizeWidth - PaddingTotalWidth);
								_html.OnPaint(graphics);
								size = _html.GetSize();
								size.Width += PaddingTotalWidth;
								size.Height += PaddingTotalHeight;
							}
							break;
					}

					// Setting Size raises OnSizeChanged, which calls FitToContent again; this
					// equality check ends that repetition.
					if (Size != size) {
						Size = size;
					}
				}
			}
		}

		#endregion

		#region Local Fields

		const Int32 WS_CLIPSIBLINGS = 0x04000000;
		const Int32 WS_CLIPCHILDREN = 0x02000000;
		const Int32 WS_BORDER = 0x00800000;
		const Int32 WS_EX_CLIENTEDGE = 0x00000200;

		/// <summary>
		/// Replaced by each _initialize; every paint, measurement and hit test goes through it.
		/// </summary>
		BodyElement _html;
		BorderStyle _borderStyle = BorderStyle.None;
		Image _backgroundImage;
		ChoiceKind _backgroundLayout;
		HtmlPaginator _richTextBoxAgentField;
		ImageCollection _imageCollection;
		Boolean _disableTextBoxEvents;
		/// <summary>
		/// Defaults to true and becomes AutoRefresh on each rebuilt tree.
		/// </summary>
		Boolean _interactic = true;
		/// <summary>
		/// True only while OnMouseMove assigns Cursor.
		/// </summary>
		Boolean _isDefaultCursorNeedSetting;
		Cursor _defaultCursor;
		Timer _timer;
		int _currentTick;
		LinkClickEventHandler _linkClicked;

		#endregion
	}
	#endregion

	#region LinkClickEventArgs

	/// <summary>
	/// Carries the mouse button plus the href and target of the opening anchor found by
	/// OnMouseDown.
	/// </summary>
	internal class LinkClickEventArgs : EventArgs {
		MouseButtons _buttons;
		String _href;
		String _target;
		public LinkClickEventArgs(MouseButtons buttons, String href, String target) {
			_buttons = buttons;
			_href = href;
			_target = target;
		}

		public MouseButtons GetButton() {
			return _buttons;
		}

		public String GetHref() {
			return _href;
		}

		public String GetTarget() {
			return _target;
		}
	}
	#endregion
}
