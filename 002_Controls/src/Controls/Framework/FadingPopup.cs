/*
 * Shows the popup as a borderless, non-activating, topmost layered window whose content is a
 * BodyElement built from Text. ApplyStyle rebuilds that document from the colours, font, image
 * and padding, then calls UpdateLayout. UpdateLayout measures the document, sizes the window and
 * cuts its Region to a rounded box or a balloon. IsShown places the window with UpdateLocation and
 * fades it with a 15 ms timer that moves Opacity by 0.1 per tick. The balloon's tail side is
 * chosen in UpdateLocation; if it changes, the whole style is rebuilt. Mouse moves and clicks are
 * hit-tested against the document to show a hand cursor and to raise element clicks through the
 * host.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using Overlay.Framework;
using Overlay.Framework.Html;
using BorderStyle = Overlay.Framework.ChoiceKind;

namespace Controls.Framework
{
	internal class FadingPopup : Control
	{
		private const int TextPadding = 3;

		private const int BalloonPadding = 8;

		private const int TailSize = 16;

		private const int MinBalloonWidth = 48;

		private const double FadeStep = 0.1;

		private const int FadeInterval = 15;

		private const int WS_BORDER = 8388608;

		private const int WS_DISABLED = 134217728;

		private const int WS_EX_NOPARENTNOTIFY = 4;

		private const int WS_EX_NOACTIVATE = 134217728;

		private const int WS_EX_TOPMOST = 8;

		private const int WS_EX_TOOLWINDOW = 128;

		private const int WS_EX_LAYERED = 524288;

		private const int WS_EX_TRANSPARENT = 32;

		private const int CS_DROPSHADOW = 131072;

		private const int CS_SAVEBITS = 2048;

		private const int WM_NCHITTEST = 132;

		private const int WM_CREATE = 1;

		private const int LWA_ALPHA = 2;

		private const int LWA_COLORKEY = 1;

		private const int HTTRANSPARENT = -1;

		private const int GWL_EXSTYLE = -20;

		private const uint WS_POPUP = 2147483648u;

		private PopupHost host;

		private BodyElement document;

		/// <summary>
		/// Used only for the outline path drawn in OnPaint; OutlineColor replaces it with a new
		/// Pen.
		/// </summary>
		private Pen outlinePen = SystemPens.InfoText;

		private bool useLayeredWindow = true;

		private bool drawOutline = true;

		private Image popupImage;

		private BorderStyle borderStyle;

		private PopupContainer contentContainer;

		/// <summary>
		/// PopupHost.NoLocation means no fixed point, so UpdateLocation places the popup relative to the
		/// cursor instead.
		/// </summary>
		private Point anchorPoint = PopupHost.NoLocation;

		private bool handCursorShown;

		private Cursor savedCursor;

		/// <summary>
		/// Both tail flags are set by UpdateLocation and read by GetPadding and CreateBalloonPath,
		/// so the padding and the outline always agree on where the 16-pixel tail sits.
		/// </summary>
		private bool tailAtBottom = true;

		private bool tailAtLeft = true;

		private bool bordered;

		private GraphicsPath outlinePath;

		private bool hideMnemonics;

		private bool shadowed;

		/// <summary>
		/// Current opacity in the range 0 to 1, stepped by the fade timer; targetOpacity is where a
		/// fade-in stops.
		/// </summary>
		private double opacity = 1.0;

		private double targetOpacity = 1.0;

		private bool animated = true;

		private bool allowHitTest;

		/// <summary>
		/// Byte form of opacity kept so OnHandleCreated can apply a value that was set before the
		/// window existed.
		/// </summary>
		private byte alpha = byte.MaxValue;

		/// <summary>
		/// The SetWindowPos arguments used when showing: -1 is HWND_TOPMOST, and the flags keep
		/// position, size, activation and owner order unchanged.
		/// </summary>
		private int insertAfter = -1;

		private int swpNoSize = 1;

		private int swpNoMove = 2;

		private int swpNoActivate = 16;

		private int swpNoOwnerZOrder = 512;

		[DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto)]
		public static extern int SetWindowLong(nint hWnd, int index, int newLong);

		[DllImport("user32.dll", EntryPoint = "GetWindowLong", CharSet = CharSet.Auto)]
		public static extern int GetWindowLong(nint hWnd, int index);

		[DllImport("user32.dll", EntryPoint = "SetLayeredWindowAttributes", CharSet = CharSet.Auto)]
		public static extern bool SetLayeredWindowAttributes(nint hWnd, int colorKey, byte alpha, int flags);

		[DllImport("user32.dll", EntryPoint = "SetWindowPos", CharSet = CharSet.Auto)]
		public static extern int SetWindowPos(nint hWnd, nint hWndInsertAfter, int x, int y, int cx, int cy, int flags);

		private int maxWidth;

		private Timer animationTimer;

		private int frame;

		/// <summary>
		/// With Opaque and AllPaintingInWmPaint set, no background is erased, so OnPaint, through
		/// the document, must fill every pixel. The window starts hidden until IsShown is set.
		/// </summary>
		public FadingPopup(PopupHost host)
		{
			this.host = host;
			SetStyle(ControlStyles.AllPaintingInWmPaint, value: true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, value: true);
			SetStyle(ControlStyles.Selectable, value: false);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, value: true);
			SetStyle(ControlStyles.Opaque, value: true);
			Font = new Font("Tahoma", 8f);
			BackColor = SystemColors.Info;
			ForeColor = SystemColors.InfoText;
			Visible = false;
		}

		protected override void Dispose(bool disposing)
		{
			// The timers are stopped and released after base disposal, so no Tick can reach the
			// document once the popup is gone.
			base.Dispose(disposing);
			if (fadeTimer != null)
			{
				fadeTimer.Stop();
				fadeTimer.Dispose();
				fadeTimer = null;
			}
			if (animationTimer != null)
			{
				animationTimer.Stop();
				animationTimer.Dispose();
				animationTimer = null;
			}
		}

		public bool UseLayeredWindow
		{
			get
			{
				return useLayeredWindow;
			}
			set
			{
				if (useLayeredWindow != value)
				{
					useLayeredWindow = value;
					// Recreating the handle makes CreateParams run again, which decides whether
					// the drop-shadow class style is added.
					RecreateHandle();
					ApplyStyle();
				}
			}
		}

		public bool DrawOutline
		{
			get
			{
				return drawOutline;
			}
			set
			{
				if (drawOutline != value)
				{
					drawOutline = value;
					ApplyStyle();
				}
			}
		}

		public Color OutlineColor
		{
			get
			{
				return outlinePen.Color;
			}
			set
			{
				if (outlinePen == null || outlinePen.Color != value)
				{
					// A fresh Pen is made for each change, and ApplyStyle rebuilds the document so
					// the 1-pixel border brush follows the new colour.
					outlinePen = new Pen(value);
					ApplyStyle();
				}
			}
		}

		public Image PopupImage
		{
			get
			{
				return popupImage;
			}
			set
			{
				if ((object)value != (object)popupImage)
				{
					popupImage = value;
					ApplyStyle();
					OnBackgroundImageChanged(EventArgs.Empty);
				}
			}
		}

		public BorderStyle BorderStyle
		{
			get
			{
				return borderStyle;
			}
			set
			{
				if (value != borderStyle)
				{
					borderStyle = value;
					ApplyStyle();
				}
			}
		}

		public PopupContainer ContentContainer
		{
			get
			{
				return contentContainer;
			}
			set
			{
				if (value != contentContainer)
				{
					contentContainer = value;
					ApplyStyle();
				}
			}
		}

		public bool Bordered
		{
			get
			{
				return bordered;
			}
			set
			{
				if (value != bordered)
				{
					bordered = value;
					ApplyStyle();
				}
			}
		}

		public bool Shadowed
		{
			get
			{
				return shadowed;
			}
			set
			{
				if (value != shadowed)
				{
					shadowed = value;
					ApplyStyle();
				}
			}
		}

		public bool HideMnemonics
		{
			get
			{
				return hideMnemonics;
			}
			set
			{
				if (value != hideMnemonics)
				{
					hideMnemonics = value;
					ApplyStyle();
				}
			}
		}

		public Point AnchorPoint
		{
			get
			{
				return anchorPoint;
			}
			set
			{
				anchorPoint = value;
			}
		}

		public bool Animated
		{
			get
			{
				return animated;
			}
			set
			{
				animated = value;
			}
		}

		public double TargetOpacity
		{
			get
			{
				return targetOpacity;
			}
			set
			{
				// The value is clamped to [0,1] and, when it differs, is also applied at once as
				// the current Opacity.
				value = Math.Max(0.0, Math.Min(value, 1.0));
				if (value != opacity)
				{
					targetOpacity = value;
					Opacity = value;
				}
			}
		}

		public double Opacity
		{
			get
			{
				return opacity;
			}
			set
			{
				// Clamping means a fade-out step below zero lands on exactly 0.0, which
				// OnFadeTimerTick checks to hide the window.
				value = Math.Max(0.0, Math.Min(value, 1.0));
				if (value != opacity)
				{
					opacity = value;
					// For example, 0.5 gives (byte)127.5, that is 127. The value is pushed with
					// LWA_ALPHA (2) only if a live handle exists.
					alpha = (byte)(opacity * 255.0);
					if (IsHandleCreated && !base.Disposing && !base.IsDisposed)
					{
						SetLayeredWindowAttributes(base.Handle, 0, alpha, 2);
					}
				}
			}
		}

		public int MaxWidth
		{
			get
			{
				return maxWidth;
			}
			set
			{
				maxWidth = value;
			}
		}

		public bool AllowHitTest
		{
			get
			{
				return allowHitTest;
			}
			set
			{
				allowHitTest = value;
			}
		}

		protected override CreateParams CreateParams
		{
			[SecurityPermission(SecurityAction.LinkDemand)]
			get
			{
				CreateParams createParams = base.CreateParams;
				if (!base.DesignMode)
				{
					// int.MinValue is the WS_POPUP bit. 134742024 is WS_EX_NOACTIVATE +
					// WS_EX_LAYERED + WS_EX_TOPMOST, and 2048 is CS_SAVEBITS. Design mode keeps
					// the base parameters.
					createParams.Style = int.MinValue;
					createParams.ExStyle = 134742024;
					createParams.ClassStyle = 2048;
					if (useLayeredWindow && SupportsDropShadow())
					{
						// CS_DROPSHADOW is added only when layering is requested and the platform
						// check passes.
						createParams.ClassStyle |= 131072;
					}
				}
				return createParams;
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// Re-applies an alpha that was set before the handle existed. A fully opaque window
			// needs no call.
			if (alpha < byte.MaxValue)
			{
				SetLayeredWindowAttributes(base.Handle, 0, alpha, 2);
			}
		}

		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
			default:
				base.WndProc(ref m);
				break;
			// WM_CREATE is answered with zero without base processing.
			case 1:
				m.Result = IntPtr.Zero;
				break;
			// Unless AllowHitTest is set, HTTRANSPARENT lets mouse input fall through to the
			// window underneath.
			case 132:
				if (!AllowHitTest)
				{
					m.Result = new IntPtr(-1);
				}
				else
				{
					base.WndProc(ref m);
				}
				break;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			UpdateLayout();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Needs document to exist, and only ApplyStyle assigns it. The outline is drawn last
			// so it sits on top of the content.
			document.Paint(e.Graphics, base.ClientRectangle);
			if (DrawOutline && outlinePath != null && outlinePen != null)
			{
				e.Graphics.DrawPath(outlinePen, outlinePath);
			}
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			ApplyStyle();
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			ApplyStyle();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			ApplyStyle();
		}

		public bool IsShown
		{
			get
			{
				return base.Visible;
			}
			set
			{
				if (value)
				{
					// The position is recomputed on every show request, even when the popup is
					// already visible.
					UpdateLocation();
				}
				// The block also runs while a fade is in progress, so a show during a fade-out, or
				// a hide during a fade-in, reverses it from the current opacity.
				if (value != IsShown || (fadeTimer != null && fadeTimer.Enabled))
				{
					if (fadeTimer != null)
					{
						fadeTimer.Enabled = false;
					}
					if (value)
					{
						// Raises the window to topmost before it becomes visible without moving,
						// sizing or activating it.
						SetWindowPos(base.Handle, new IntPtr(insertAfter), 0, 0, 0, 0, swpNoMove | swpNoSize | swpNoActivate | swpNoOwnerZOrder);
						// A show always starts from fully transparent and fades in by +0.1 per
						// tick, even when Animated is off; the tick handler then jumps straight to
						// targetOpacity.
						Opacity = 0.0;
						base.Visible = true;
						if (fadeTimer == null)
						{
							CreateFadeTimer();
						}
						fadeTimer.Tag = 0.1;
						fadeTimer.Enabled = true;
					}
					else
					{
						RestoreCursor();
						if (animated)
						{
							if (fadeTimer == null)
							{
								CreateFadeTimer();
							}
							// A negative step makes the tick handler fade out and hide at zero.
							// Without animation the window is hidden immediately.
							fadeTimer.Tag = -0.1;
							fadeTimer.Enabled = true;
						}
						else
						{
							base.Visible = false;
						}
					}
				}
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			// Remembered so RestoreCursor can undo the hand cursor when the mouse leaves the link.
			savedCursor = base.Cursor;
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			RestoreCursor();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			bool overLink = false;
			if (base.Enabled)
			{
				// Hit-tests the document, then walks backward from the hit element within its
				// parent's collection. The first AnchorTag found decides, through IsOpening(), whether
				// the hand cursor is shown.
				Element element = document.HitTest(new Point(e.X, e.Y));
				if (element != null && element.GetParent() != null)
				{
					ItemList elements = element.GetParent().GetChildren();
					for (int index = elements.IndexOf(element); index >= 0; index--)
					{
						if (elements.GetItem(index) is AnchorTag htmlElement)
						{
							overLink = htmlElement.IsOpening();
							break;
						}
					}
				}
			}
			if (!overLink)
			{
				RestoreCursor();
			}
			else if (!handCursorShown)
			{
				handCursorShown = true;
				base.Cursor = Cursors.Hand;
			}
		}

		private void RestoreCursor()
		{
			if (handCursorShown)
			{
				handCursorShown = false;
				base.Cursor = savedCursor;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Clicking the popup activates the host's form, if it is live and visible, before the
			// click is handled, because the popup window itself never takes activation.
			Form form = host.GetOwnerForm();
			if (form != null && !form.IsDisposed && form.Visible)
			{
				form.Activate();
			}
			host.OnPopupMouseDown();
			if (base.Enabled)
			{
				Element element = document.HitTest(new Point(e.X, e.Y));
				if (element != null && element.GetParent() != null)
				{
					ItemList elements = element.GetParent().GetChildren();
					for (int index = elements.IndexOf(element); index >= 0; index--)
					{
						if (elements.GetItem(index) is AnchorTag htmlElement)
						{
							if (htmlElement.IsOpening())
							{
								// Uses the same backward walk as OnMouseMove. Only when IsOpening() is
								// true is the button, with the href and target of that element, passed to
								// host.OnLinkClicked.
								LinkClickEventArgs eventArgs = new LinkClickEventArgs(e.Button, htmlElement.GetHref(), htmlElement.GetTarget());
								host.OnLinkClicked(eventArgs);
							}
							break;
						}
					}
				}
			}
		}

		private Timer fadeTimer;

		private void CreateFadeTimer()
		{
			fadeTimer = new Timer();
			fadeTimer.Enabled = false;
			fadeTimer.Interval = 15;
			fadeTimer.Tick += OnFadeTimerTick;
		}

		private void OnFadeTimerTick(object sender, EventArgs e)
		{
			if (!animated)
			{
				fadeTimer.Enabled = false;
				Opacity = targetOpacity;
				return;
			}
			// The Tag holds the signed step set by IsShown: +0.1 to fade in, -0.1 to fade out.
			// From 0 to 1.0 takes about ten ticks, roughly 150 ms.
			double step = (double)fadeTimer.Tag;
			Opacity = Opacity + step;
			// The fade-in stops at or above TargetOpacity, so a target of 0.65 ends at about 0.7
			// after seven steps.
			if (step > 0.0 && Opacity >= TargetOpacity)
			{
				fadeTimer.Enabled = false;
			}
			if (step < 0.0 && Opacity == 0.0)
			{
				fadeTimer.Enabled = false;
				base.Visible = false;
			}
		}

		private void UpdateLayout()
		{
			if (!IsDisposed)
			{
				using (Graphics g = CreateGraphics())
				{
					BodyElement htmlDocument = document;
					// The document's height and width are reset to -1 (auto) before the text is loaded, so the
					// first measure is not bound by a previous width.
					htmlDocument.SetHeight(-1);
					htmlDocument.SetWidth(-1);
					// With HideMnemonics set, every "&amp;" and "&#38;" is removed from the text
					// before parsing.
					htmlDocument.Html = (HideMnemonics ? Text.Replace("&amp;", string.Empty).Replace("&#38;", string.Empty) : Text);
					// While document.HasAnimatedImages is true, an 80 ms timer advances the document frame by
					// frame and repaints. The timer is released once it becomes false.
					if (document.HasAnimatedImages)
					{
						if (animationTimer == null)
						{
							animationTimer = new Timer();
							animationTimer.Interval = 80;
							animationTimer.Tick += OnAnimationTimerTick;
							animationTimer.Start();
						}
					}
					else if (animationTimer != null)
					{
						animationTimer.Dispose();
						animationTimer.Stop();
						animationTimer = null;
					}
					htmlDocument.OnPaint(g);
					// If the measured width exceeds a positive MaxWidth, MaxWidth is set as the width and
					// the document is measured again. A MaxWidth of zero or less means no limit.
					if (maxWidth > 0 && htmlDocument.GetWidth() > maxWidth)
					{
						htmlDocument.SetWidth(maxWidth);
						htmlDocument.OnPaint(g);
					}
					// A balloon narrower than 48 pixels is widened to 48, so the 16-pixel corners
					// and the tail, which spans x+16 to x+32, still fit.
					if (bordered && htmlDocument.GetWidth() < 48)
					{
						htmlDocument.SetWidth(48);
					}
					// The window takes the size the document reports, and the outline paths below
					// are computed from that client size.
					ClientSize = htmlDocument.GetSize();
					if (outlinePath != null)
					{
						outlinePath.Dispose();
						outlinePath = null;
					}
					if (bordered)
					{
						// The region is the outline widened by a 1-pixel pen plus the outline
						// itself, so the stroke drawn in OnPaint lies inside the window and is not
						// clipped.
						outlinePath = CreateBalloonPath();
						using (GraphicsPath path = (GraphicsPath)outlinePath.Clone())
						{
							path.Widen(Pens.Black);
							path.AddPath(outlinePath, connect: false);
							base.Region = new Region(path);
						}
					}
					else if (shadowed)
					{
						outlinePath = CreateRoundedPath();
						using GraphicsPath path2 = (GraphicsPath)outlinePath.Clone();
						path2.Widen(Pens.Black);
						path2.AddPath(outlinePath, connect: false);
						base.Region = new Region(path2);
					}
					else
					{
						// A plain box keeps the full rectangle, and its border comes from the
						// 1-pixel document border set in ApplyStyle.
						base.Region = null;
					}
				}
				Invalidate();
			}
		}

		private void OnAnimationTimerTick(object sender, EventArgs e)
		{
			document.AdvanceAnimation(frame++);
			Invalidate();
		}

		internal void ApplyStyle()
		{
			// A popup that can take focus is hidden while the document is rebuilt, then shown
			// again through IsShown, which also re-places it.
			bool flag = CanFocus;
			if (flag)
			{
				Hide();
			}
			BoxStyle builder = new BoxStyle();
			builder.BackColor = BackColor;
			builder.ForeColor = ForeColor;
			// BorderStyle picks how an explicit PopupImage is laid out. Without one, the image
			// from the ContentContainer, if any, is used with ImageScaling.Tile.
			if (PopupImage != null)
			{
				builder.BackImage = PopupImage;
				builder.ImagePlacement = ImageAlignment.TopLeft;
				switch (BorderStyle)
				{
				case BorderStyle.Choice1:
					builder.BackgroundLayout = ImageScaling.Clip;
					break;
				case BorderStyle.Choice2:
					builder.BackgroundLayout = ImageScaling.TileStretch;
					break;
				case BorderStyle.Choice3:
					builder.ImagePlacement = ImageAlignment.MiddleCenter;
					builder.BackgroundLayout = ImageScaling.Clip;
					break;
				case BorderStyle.Choice4:
					builder.BackgroundLayout = ImageScaling.Stretch;
					break;
				case BorderStyle.Choice5:
					builder.ImagePlacement = ImageAlignment.MiddleCenter;
					builder.BackgroundLayout = ImageScaling.Scale;
					break;
				case BorderStyle.Choice6:
					builder.BackgroundLayout = ImageScaling.Tile;
					break;
				}
			}
			else
			{
				Image image = PopupHost.GetImage(ContentContainer);
				if (image != null)
				{
					builder.BackImage = image;
					builder.ImagePlacement = ImageAlignment.TopLeft;
					builder.BackgroundLayout = ImageScaling.Tile;
				}
			}
			builder.Font = Font;
			builder.Padding = GetPadding();
			// A plain box gets a 1-pixel document border in OutlineColor. A balloon gets none,
			// because its outline is the drawn path.
			if (drawOutline && !bordered)
			{
				builder.BorderSpacing = new BoxEdges(1);
				builder.ForeBrush = new SolidBrush(OutlineColor);
			}
			// Every style change discards the old document and builds a new one, then re-runs
			// layout.
			document = new BodyElement(builder, host.IsRightToLeft());
			UpdateLayout();
			if (flag)
			{
				IsShown = true;
			}
		}

		private BoxEdges GetPadding()
		{
			if (!bordered)
			{
				if (!Shadowed)
				{
					return new BoxEdges(3);
				}
				return new BoxEdges(3);
			}
			// A balloon gets 8 pixels all round, plus 16 on the side picked by tailAtBottom. This
			// makes the client size include the tail drawn outside the body in CreateBalloonPath.
			BoxEdges padding = new BoxEdges(8);
			if (tailAtBottom)
			{
				padding.Bottom = padding.Bottom + 16;
			}
			else
			{
				padding.Top = padding.Top + 16;
			}
			return padding;
		}

		private GraphicsPath CreateBalloonPath()
		{
			Rectangle bounds = new Rectangle(Point.Empty, base.ClientSize);
			// One pixel is taken off width and height so the right and bottom strokes fall inside
			// the client area. Then 16 is removed for the tail, and the body moves down when the
			// tail is on top.
			bounds.Width--;
			bounds.Height--;
			bounds.Height -= 16;
			if (!tailAtBottom)
			{
				bounds.Y += 16;
			}
			int size = 16;
			Rectangle arcRect = new Rectangle(bounds.X, bounds.Y, size, size);
			Point[] points = new Point[3];
			GraphicsPath graphicsPath = new GraphicsPath();
			graphicsPath.StartFigure();
			// Corner arcs are drawn clockwise from the top-left with a 16-pixel diameter. The
			// optional top tail is inserted between the top-left and top-right arcs.
			graphicsPath.AddArc(arcRect, 180f, 90f);
			if (!tailAtBottom)
			{
				if (tailAtLeft)
				{
					points[0] = new Point(bounds.X + 16, bounds.Y);
					points[1] = new Point(bounds.X + 16, bounds.Y - 16);
					points[2] = new Point(bounds.X + 32, bounds.Y);
					graphicsPath.AddLines(points);
				}
				else
				{
					points[0] = new Point(bounds.Right - 32, bounds.Y);
					points[1] = new Point(bounds.Right - 16, bounds.Y - 16);
					points[2] = new Point(bounds.Right - 16, bounds.Y);
					graphicsPath.AddLines(points);
				}
			}
			arcRect.X = bounds.Right - size;
			graphicsPath.AddArc(arcRect, 270f, 90f);
			arcRect.Y = bounds.Bottom - size;
			graphicsPath.AddArc(arcRect, 0f, 90f);
			if (tailAtBottom)
			{
				if (tailAtLeft)
				{
					// Example: a 100 by 60 client gives a body bottom at 43, so the bottom-left
					// tail runs (32,43), (16,59), (16,43). The tip is on the last row at x=16,
					// which is the offset UpdateLocation subtracts to put the tip on the anchor
					// point.
					points[0] = new Point(bounds.X + 32, bounds.Bottom);
					points[1] = new Point(bounds.X + 16, bounds.Bottom + 16);
					points[2] = new Point(bounds.X + 16, bounds.Bottom);
					graphicsPath.AddLines(points);
				}
				else
				{
					points[0] = new Point(bounds.Right - 16, bounds.Bottom);
					points[1] = new Point(bounds.Right - 16, bounds.Bottom + 16);
					points[2] = new Point(bounds.Right - 32, bounds.Bottom);
					graphicsPath.AddLines(points);
				}
			}
			arcRect.X = bounds.X;
			graphicsPath.AddArc(arcRect, 90f, 90f);
			graphicsPath.CloseFigure();
			return graphicsPath;
		}

		private GraphicsPath CreateRoundedPath()
		{
			Rectangle bounds = new Rectangle(Point.Empty, base.ClientSize);
			bounds.Width--;
			bounds.Height--;
			// Same corner sequence as the balloon, but with 6-pixel arcs and no tail.
			int size = 6;
			Rectangle rectangle = new Rectangle(bounds.X, bounds.Y, size, size);
			GraphicsPath graphicsPath = new GraphicsPath();
			graphicsPath.StartFigure();
			graphicsPath.AddArc(rectangle, 180f, 90f);
			rectangle.X = bounds.Right - size;
			graphicsPath.AddArc(rectangle, 270f, 90f);
			rectangle.Y = bounds.Bottom - size;
			graphicsPath.AddArc(rectangle, 0f, 90f);
			rectangle.X = bounds.X;
			graphicsPath.AddArc(rectangle, 90f, 90f);
			graphicsPath.CloseFigure();
			return graphicsPath;
		}

		private void UpdateLocation()
		{
			bool fromMouse = false;
			// Without an explicit anchor the cursor is used, which changes the vertical offset
			// rules below.
			Point p = this.anchorPoint;
			if (p == PopupHost.NoLocation)
			{
				p = Control.MousePosition;
				fromMouse = true;
			}
			Rectangle bounds = Screen.FromPoint(p).Bounds;
			if (bordered)
			{
				// The balloon opens upward, with the tail at the bottom, when the point's Y
				// exceeds the popup height. The tail's side uses different tests for the two
				// directions.
				bool above = p.Y > base.Height;
				bool toLeft = above ? (p.X < bounds.Right - base.Width || !(base.Width < bounds.Width)) : (p.X < base.Width);
				// A changed orientation alters both padding and outline, so the style and layout
				// are rebuilt before positioning, and Width and Height below reflect the new
				// shape.
				if (above != tailAtBottom || toLeft != tailAtLeft)
				{
					tailAtBottom = above;
					tailAtLeft = toLeft;
					ApplyStyle();
					UpdateLayout();
				}
				p.Y -= (above ? base.Height : 0);
				// Example: a point at (500,400) with a 100 by 60 balloon, tail bottom-left, gives
				// location (484,340), with the tip on the point. The result is then clamped inside
				// the screen horizontally.
				p.X -= (toLeft ? 16 : (base.Width - 16));
				if (p.X + base.Width > bounds.Right)
				{
					p.X = bounds.Right - base.Width;
				}
				if (p.X < bounds.X)
				{
					p.X = bounds.X;
				}
			}
			else
			{
				if (fromMouse)
				{
					// Plain popups at the cursor drop 20 pixels below it. On overflow they flip
					// above: with the cursor at y=1070 on a 1080-pixel screen and a height of 50,
					// 1090 becomes 1020.
					p.Offset(0, 20);
					if (p.Y + base.Height > bounds.Bottom)
					{
						p.Y = Math.Max(0, p.Y - 20 - base.Height);
					}
				}
				else
				{
					if (p.Y + base.Height > bounds.Bottom)
					{
						p.Y = Math.Max(0, bounds.Bottom - base.Height);
					}
				}
				// When host.IsRightToLeft() is false the popup extends right from the point and is pushed
				// left to fit. Otherwise it extends left of the point and is clamped to the
				// screen's left edge.
				if (!host.IsRightToLeft())
				{
					if (p.X + base.Width > bounds.Right)
					{
						p.X = Math.Max(0, bounds.Right - base.Width);
					}
				}
				else
				{
					p.X -= base.Width;
					if (p.X < bounds.X)
					{
						p.X = bounds.X;
					}
				}
			}
			base.Location = p;
		}

		private bool SupportsDropShadow()
		{
			OperatingSystem oSVersion = Environment.OSVersion;
			// True for the NT platform at version 5.1 or later. Only then is CS_DROPSHADOW
			// requested.
			return oSVersion.Platform == PlatformID.Win32NT && (oSVersion.Version.Major > 5 || (oSVersion.Version.Major == 5 && oSVersion.Version.Minor >= 1));
		}
	}
}
