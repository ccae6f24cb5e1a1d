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
		public StepKind BackgroundGradient;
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
		public ImageCollection Images;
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
	/// The tooltip of a view: texts set per control or shown at a point, displayed by a Windows
	/// Forms tooltip with the settings of <see cref="BaseToolTipInfo"/>; HTML tags of the text are
	/// not shown.
	/// </summary>
	internal class ToolTipController : BaseToolTipInfo, IDisposable
	{
		private readonly ToolTip _toolTip = new ToolTip();
		private readonly List<ToolTipEntry> _entries = new List<ToolTipEntry>();
		private IWin32Window _shownOn;
		private ValueChangedEventHandler _linkClicked;

		/// <summary>Whether the tooltip belongs to a popup of another view (copied settings).</summary>
		public bool IsOwned;

		public List<ToolTipEntry> Entries
		{
			get { return _entries; }
		}

		public void AddLinkClickedHandler(ValueChangedEventHandler handler)
		{
			_linkClicked += handler;
		}

		public void RemoveLinkClickedHandler(ValueChangedEventHandler handler)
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
			ApplySettings();
			_shownOn = window;
			_toolTip.Show(ToPlainText(text), window, point);
		}

		public void Show(string text, IWin32Window window, Point point, int duration)
		{
			ApplySettings();
			_shownOn = window;
			_toolTip.Show(ToPlainText(text), window, point, duration);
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
				_toolTip.Hide(_shownOn);
				_shownOn = null;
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

		public void Dispose()
		{
			_toolTip.Dispose();
		}
	}
}
