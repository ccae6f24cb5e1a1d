using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Overlay.Framework
{
	/// <summary>
	/// The settings of a view's tooltip: delays, colors, font and frame.
	/// </summary>
	internal class BaseToolTipInfo
	{
		public bool Active = true;
		public int AutomaticDelay = 500;
		public int AutoPopDelay = 5000;
		public int InitialDelay = 500;
		public int ReshowDelay = 100;
		public bool ShowAlways;
		public Color BackColor = SystemColors.Info;
		public Color ForeColor = SystemColors.InfoText;
		public Color BorderColor = SystemColors.InfoText;
		public Font Font = SystemFonts.StatusFont;
		public ToolTipGradientKind BackgroundGradient;
		public Image BackgroundImage;
		public ChoiceKind BackgroundImageLayout;
		public bool Border = true;
		public bool Shadow = true;
		public bool RoundedCorners;
		public bool UseFading = true;
		public bool UseAnimation = true;
		public bool IsBalloon;
		public bool StripAmpersands;
		public bool HitTestVisible;
		public ImageCollection Images = new ImageCollection();
		public int MaximumWidth;
		public double Opacity = 1.0;
		public Padding Padding;
		public ToolTipIcon ToolTipIcon;
		public string ToolTipTitle = string.Empty;

		/// <summary>The maximum width of the tooltip (0: none); the same as <see cref="MaximumWidth"/>.</summary>
		public int MaxWidth
		{
			get { return MaximumWidth; }
			set { MaximumWidth = value; }
		}
	}

	/// <summary>A control and the tooltip text (HTML) shown for it.</summary>
	internal class ToolTipEntry
	{
		public readonly Control Control;
		public string Text;

		public ToolTipEntry(Control control, string text)
		{
			Control = control;
			Text = text;
		}
	}

	/// <summary>
	/// The tooltip of a view: texts set per control are displayed by a Windows Forms tooltip (HTML
	/// tags not shown); texts shown at a point are HTML, displayed by an <see cref="HtmlLabel"/> in
	/// a popup window with the settings of <see cref="BaseToolTipInfo"/> (images by name from
	/// <see cref="BaseToolTipInfo.Images"/>), whose link clicks are raised.
	/// </summary>
	internal class ToolTipController : BaseToolTipInfo, IDisposable
	{
		private readonly ToolTip _toolTip = new ToolTip();
		private readonly List<ToolTipEntry> _entries = new List<ToolTipEntry>();
		private IWin32Window _shownOn;
		private LinkClickEventHandler _linkClicked;
		private ToolTipWindow _popup;
		private HtmlLabel _label;
		private Timer _hideTimer;

		// the colors the gradients run to at the bottom: Silver, Blue, Gold, Olive, Vista (Automatic
		// runs to BackColor)
		private static readonly Color[] GradientEndColors = { Color.FromArgb(222, 224, 232), Color.FromArgb(201, 217, 239), Color.FromArgb(255, 232, 166), Color.FromArgb(218, 228, 192), Color.FromArgb(228, 229, 240) };

		/// <summary>Whether the tooltip belongs to a popup of another view (copied settings).</summary>
		public bool IsOwned;

		public List<ToolTipEntry> Entries
		{
			get { return _entries; }
		}

		public void AddLinkClickedHandler(LinkClickEventHandler handler)
		{
			_linkClicked += handler;
		}

		public void RemoveLinkClickedHandler(LinkClickEventHandler handler)
		{
			_linkClicked -= handler;
		}

		public void SetToolTip(Control control, string text)
		{
			ToolTipEntry entry = _entries.Find(e => e.Control == control);
			if (string.IsNullOrEmpty(text))
			{
				if (entry != null)
				{
					_entries.Remove(entry);
				}
			}
			else if (entry == null)
			{
				_entries.Add(new ToolTipEntry(control, text));
			}
			else
			{
				entry.Text = text;
			}
			ApplySettings();
			_toolTip.SetToolTip(control, ToPlainText(text));
		}

		public string GetToolTip(Control control)
		{
			ToolTipEntry entry = _entries.Find(e => e.Control == control);
			return entry == null ? string.Empty : entry.Text;
		}

		public void Show(string text, IWin32Window window, Point point)
		{
			Show(text, window, point, AutoPopDelay);
		}

		public void Show(string text, IWin32Window window, Point point, int duration)
		{
			Control control = window as Control;
			if (!Active || control == null || string.IsNullOrEmpty(text))
			{
				return;
			}
			if (_popup == null)
			{
				_popup = new ToolTipWindow();
				_popup.FormBorderStyle = FormBorderStyle.None;
				_popup.ShowInTaskbar = false;
				_popup.StartPosition = FormStartPosition.Manual;
				_popup.TopMost = true;
				_label = new HtmlLabel();
				_label.Dock = DockStyle.Fill;
				_label.AddLinkClicked(OnLinkClicked);
				_popup.Controls.Add(_label);
				_hideTimer = new Timer();
				_hideTimer.Tick += delegate { Hide(); };
			}
			_popup.Opacity = Opacity;
			// outside the rounded box and under its shadow, the label shows the color of the control below
			_label.BackColor = control.BackColor;
			_label.ForeColor = ForeColor;
			_label.Font = Font;
			_label.SetImageCollection(Images);
			_label.SetHtml(StripAmpersands ? text.Replace("&", string.Empty) : text);
			// the style of the HTML body paints the box: border, fill (a gradient from white at the
			// top), rounded corners and shadow
			BoxStyle style = ((Html.BodyElement)_label.GetDocument()).GetStyle();
			style.BorderSpacing = new BoxEdges(Border ? 1 : 0);
			style.ForeBrush = new SolidBrush(BorderColor);
			style.FillColor = BackgroundGradient == ToolTipGradientKind.None ? BackColor : Color.White;
			style.GradientEndColor = BackgroundGradient <= ToolTipGradientKind.Automatic ? BackColor : GradientEndColors[(int)BackgroundGradient - 2];
			style.FillMode = BackgroundGradient == ToolTipGradientKind.None ? GradientStyle.Solid : GradientStyle.Vertical;
			style.Corners = new Corners(RoundedCorners ? 3 : 0);
			style.IsOpaque = Shadow;
			style.Padding = new BoxEdges(0, 0, Shadow ? BoxStyle.ShadowDepth : 0, Shadow ? BoxStyle.ShadowDepth : 0);
			Size size = MaxWidth > 0 ? _label.MeasureSizeWithWidth(MaxWidth) : _label.MeasureSize();
			_popup.Bounds = new Rectangle(control.PointToScreen(point), size);
			_shownOn = window;
			_popup.Show();
			_hideTimer.Stop();
			if (duration > 0)
			{
				_hideTimer.Interval = duration;
				_hideTimer.Start();
			}
		}

		public void Show(string text, IWin32Window window, int x, int y)
		{
			Show(text, window, new Point(x, y));
		}

		public void Show(string text, IWin32Window window, int x, int y, int duration)
		{
			Show(text, window, new Point(x, y), duration);
		}

		public void Hide()
		{
			if (_shownOn != null)
			{
				_popup.Hide();
				_hideTimer.Stop();
				_shownOn = null;
			}
		}

		/// <summary>The HTML text shown at a point, or null when no tooltip is shown.</summary>
		public string ShownText
		{
			get { return _shownOn == null ? null : _label.GetHtml(); }
		}

		private void OnLinkClicked(object sender, LinkClickEventArgs e)
		{
			if (_linkClicked != null)
			{
				_linkClicked(this, e);
			}
		}

		private void ApplySettings()
		{
			_toolTip.Active = Active;
			_toolTip.InitialDelay = InitialDelay;
			_toolTip.AutoPopDelay = AutoPopDelay;
			_toolTip.ReshowDelay = ReshowDelay;
			_toolTip.ShowAlways = ShowAlways;
			_toolTip.BackColor = BackColor;
			_toolTip.ForeColor = ForeColor;
			_toolTip.IsBalloon = IsBalloon;
			_toolTip.StripAmpersands = StripAmpersands;
			_toolTip.UseFading = UseFading;
			_toolTip.UseAnimation = UseAnimation;
			_toolTip.ToolTipIcon = ToolTipIcon;
			_toolTip.ToolTipTitle = ToolTipTitle;
		}

		/// <summary>The text of HTML: tags removed, line breaks kept, entities decoded.</summary>
		internal static string ToPlainText(string html)
		{
			if (string.IsNullOrEmpty(html))
			{
				return string.Empty;
			}
			string text = Regex.Replace(html, @"<\s*(br|/p|/div)\s*/?>", "\n", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, "<[^>]*>", string.Empty);
			return System.Net.WebUtility.HtmlDecode(text);
		}

		// the popup of the tooltip: shown without taking the focus
		private class ToolTipWindow : Form
		{
			protected override bool ShowWithoutActivation
			{
				get { return true; }
			}
		}

		public void Dispose()
		{
			_toolTip.Dispose();
			if (_popup != null)
			{
				_popup.Dispose();
				_hideTimer.Dispose();
			}
		}
	}
}
