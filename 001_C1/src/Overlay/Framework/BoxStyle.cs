/*
 * Lays out and paints a rectangular box: edge insets (margin, border spacing, padding), rounded
 * corners, colours, gradient fill, background and content images, and text alignment, wrapping and
 * trimming. Rarely used settings live in a StyleState that is created on the first write, so a
 * style without them carries no extra object and its getters report defaults. The text setters
 * keep one TextFormatFlags mask in step; TextRenderer uses that mask directly, and
 * CreateStringFormat translates it for rotated GDI+ text. Paint removes the insets, draws shadow,
 * border, background and then the value, while the static Resolve helpers walk the Element parent
 * chain to inherit font and colours.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Reflection;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Security.Permissions;
using System.ComponentModel;

namespace Overlay.Framework
{
	/// <summary>
	/// CloneStyle copies share the font, cursor, brushes and images by reference. Only the
	/// StyleState, its fill and border, its state sub-styles and the render cache are duplicated,
	/// so editing a shared brush or image shows in every copy.
	/// </summary>
	internal class BoxStyle
	{
		/// <summary>
		/// Holds the less common settings. Because EnsureState creates it only on a write, every
		/// getter must treat a null state as all defaults: null brushes, black text, empty spacing,
		/// no sub-styles and -1 sizes.
		/// </summary>
		private class StyleState
		{
			internal Brush BackBrush;
			internal Brush ForeBrush;
			internal BorderPainter Border;
			internal BoxEdges BorderSpacing;
			internal Image BackImage;
			internal BoxStyle HotStyle;
			internal BoxStyle PressedStyle;
			internal BoxStyle HotPressedStyle;
			internal BoxStyle DisabledStyle;
			/// <summary>
			/// -1 marks the size as unset, and the Width and Height getters return the same -1 when
			/// no state exists, so both paths agree.
			/// </summary>
			internal int Width = -1;
			internal int Height = -1;
			internal GradientFill Fill = new GradientFill();

			/// <summary>
			/// Takes the owning style so the border painter can be bound to it; Copy rebinds the
			/// cloned painter to the new owner.
			/// </summary>
			internal StyleState(BoxStyle owner)
			{
				this.ForeBrush = Brushes.Black;
				this.Border = new BorderPainter(owner);
			}

			/// <summary>
			/// MemberwiseClone leaves BackBrush, ForeBrush and BackImage shared with the source.
			/// The fill, the border and each state style are cloned, so changing them on the copy
			/// leaves the original alone, and SetOwner binds the cloned border to the new style.
			/// </summary>
			internal StyleState Copy(BoxStyle owner)
			{
				StyleState copy = (StyleState) this.MemberwiseClone();
				copy.Fill = this.Fill.Clone();
				copy.Border = this.Border.Clone();
				copy.Border.SetOwner(owner);
				if (this.HotStyle != null)
				{
					// CloneStyle recurses into its own state, so a hot style that has sub-styles
					// of its own is copied in full depth.
					copy.HotStyle = this.HotStyle.CloneStyle();
				}
				if (this.PressedStyle != null)
				{
					copy.PressedStyle = this.PressedStyle.CloneStyle();
				}
				if (this.HotPressedStyle != null)
				{
					copy.HotPressedStyle = this.HotPressedStyle.CloneStyle();
				}
				if (this.DisabledStyle != null)
				{
					copy.DisabledStyle = this.DisabledStyle.CloneStyle();
				}
				return copy;
			}
		}

		/// <summary>
		/// Matches the four offset layers PaintShadow draws; that loop writes the count as a
		/// literal rather than reading this constant.
		/// </summary>
		internal const int ShadowDepth = 4;
		private string name;
		private object content;
		private bool rightToLeft;
		private BoxEdges padding;
		private BoxEdges margin;
		private Font font;
		/// <summary>
		/// Descent of the current font in pixels. The Font setter recomputes it, and it is zero
		/// while the font is null; ResolveFontHeight returns it for the nearest ancestor that has a
		/// font.
		/// </summary>
		private int fontDescent;
		private BoxAlignment horizontalAlign;
		private BoxAlignment verticalAlign;
		private ImageAlignment backgroundPlacement;
		private ImageScaling backgroundLayout;
		private string formatString = string.Empty;
		private ImageAlignment imagePlacement;
		private ImageScaling imageLayout = ImageScaling.TileStretch;
		private Size minimumSize = Size.Empty;
		private int wrapWidth;
		private bool isOpaque = false;
		private Cursor cursor = null;
		private bool wordWrap = true;
		private StringTrimming trimming = StringTrimming.None;
		/// <summary>
		/// TextFormatFlags mask handed straight to TextRenderer. It is kept in step by the
		/// alignment, wrap, trimming, prefix, clipping, padding and right-to-left setters, and
		/// CreateStringFormat reads it back for GDI+ drawing. It starts with word breaking on and
		/// NoPadding set.
		/// </summary>
		private TextFormatFlags textFormat = TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.PreserveGraphicsTranslateTransform | TextFormatFlags.NoPadding;
		private Corners corners;
		private bool antiAlias;
		private TextOrientation textOrientation;
		/// <summary>
		/// Cached StyleContext for a style with content. While this is null, Paint and the Resolve
		/// helpers build a fresh context on each call and route it through the element instead.
		/// </summary>
		private StyleContext renderCache;
		private StyleState state;
		/// <summary>
		/// Read-only fallback used when no style in an element's parent chain supplies a font or
		/// colour.
		/// </summary>
		internal static readonly BoxStyle Default;
		internal static readonly ImageAttributes DisabledImageAttributes;

		static BoxStyle()
		{
			// Default has null content, so it never uses a StyleContext when painting.
			Default = new BoxStyle(null);
			Default.Font = SystemFonts.MessageBoxFont;
			// The Resolve helpers use Default's BackBrush and BackColor as the last fallback for
			// text colour, so WindowText becomes the default text colour.
			Default.BackBrush = SystemBrushes.WindowText;
			Default.IsReadOnly = true;
			// In a ColorMatrix each row is an input channel and each column an output channel. The
			// first three columns here are identical, so red, green and blue all receive the same
			// weighted sum of the input colour and the result is gray. The fifth row adds 0.38 to
			// each colour channel, lightening the image, and alpha passes through unchanged.
			float[][] matrixItems = new float[][] { new float[]{ 0.2125f, 0.2125f, 0.2125f, 0f, 0f }, new float[]{ 0.2577f, 0.2577f, 0.2577f, 0f, 0f }, new float[]{ 0.0361f, 0.0361f, 0.0361f, 0f, 0f }, new float[]{ 0f, 0f, 0f, 1f, 0f }, new float[]{ 0.38f, 0.38f, 0.38f, 0f, 1f } };
			ColorMatrix colorMatrix = new ColorMatrix(matrixItems);
			DisabledImageAttributes = new ImageAttributes();
			DisabledImageAttributes.ClearColorKey();
			DisabledImageAttributes.SetColorMatrix(colorMatrix);
		}

		/// <summary>
		/// Content decides the painting path. When it is non-null, Paint and the Resolve helpers
		/// take colours, borders and images from a StyleContext routed through the element rather
		/// than from this style's own brushes and fill.
		/// </summary>
		public BoxStyle(object content)
		{
			this.content = content;
			this.wordWrap = true;
			this.textFormat = TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.PreserveGraphicsTranslateTransform | TextFormatFlags.NoPadding;
			this.imageLayout = ImageScaling.TileStretch;
			this.formatString = string.Empty;
		}

		public BoxStyle() : this(null)
		{
		}

		public string Name { get
		{
			return this.name;
		}

		set
		{
			this.name = value;
		} }

		public bool IsReadOnly { get
		{
			return false;
		}

		set
		{
		} }

		internal object Content { get
		{
			return this.content;
		} }

		/// <summary>
		/// Every setter of a state-held property goes through here, so the first such write
		/// allocates the state. Getters read the state field directly and fall back to defaults
		/// when it is null.
		/// </summary>
		private StyleState EnsureState()
		{
			if (this.state == null)
			{
				this.state = new StyleState(this);
			}
			return this.state;
		}

		public Font Font { get
		{
			return this.font;
		}

		set
		{
			// The comparison is by reference, so assigning an equal but different Font object
			// still recomputes the descent.
			if (this.font != value)
			{
				this.font = value;
				this.fontDescent = 0;
				if (value != null)
				{
					FontStyle style = value.Style;
					FontFamily family = value.FontFamily;
					// Cell descent is scaled from design units to pixels. For example, a cell
					// descent of 434, an em height of 2048 and a Height of 15 give a ratio of
					// about 0.212; 15 × 0.212 + 0.5 = 3.68, which truncates to 3.
					float ratio = ((float) family.GetCellDescent(style)) / ((float) family.GetEmHeight(style));
					this.fontDescent = (int) ((value.Height * ratio) + 0.5f);
				}
			}
		} }

		public Brush FillBrush { get
		{
			if (this.state == null)
			{
				return null;
			}
			return this.state.Fill.GetBrush();
		}

		set
		{
			// The setters compare with the current value first, so assigning a default (here null)
			// to a style without state allocates nothing.
			if (this.FillBrush != value)
			{
				this.EnsureState().Fill.SetBrush(value);
			}
		} }

		public Image BackImage { get
		{
			if (this.state == null)
			{
				return null;
			}
			return this.state.BackImage;
		}

		set
		{
			if (this.BackImage != value)
			{
				this.EnsureState().BackImage = value;
			}
		} }

		public ImageAlignment ImagePlacement { get
		{
			return this.imagePlacement;
		}

		set
		{
			if (this.imagePlacement != value)
			{
				this.imagePlacement = value;
			}
		} }

		public ImageScaling ImageLayout { get
		{
			return this.imageLayout;
		}

		set
		{
			if (this.imageLayout != value)
			{
				this.imageLayout = value;
			}
		} }

		public Brush BackBrush { get
		{
			if (this.state == null)
			{
				return null;
			}
			return this.state.BackBrush;
		}

		set
		{
			if (this.BackBrush != value)
			{
				this.EnsureState().BackBrush = value;
			}
		} }

		public Brush ForeBrush { get
		{
			if (this.state == null)
			{
				return Brushes.Black;
			}
			return this.state.ForeBrush;
		}

		set
		{
			if (this.ForeBrush != value)
			{
				this.EnsureState().ForeBrush = value;
			}
		} }

		public BoxEdges Margin { get
		{
			return this.margin;
		}

		set
		{
			if (BoxEdges.AreDifferent(this.margin, value))
			{
				this.margin = value;
			}
		} }

		/// <summary>
		/// Returned mirrored for right-to-left layout so callers get physical sides; the stored
		/// margin keeps its logical sides.
		/// </summary>
		internal BoxEdges ResolvedMargin { get
		{
			BoxEdges result = this.margin;
			if (this.rightToLeft)
			{
				result.Mirror();
			}
			return result;
		} }

		public BoxEdges BorderSpacing { get
		{
			if (this.state == null)
			{
				return BoxEdges.Empty;
			}
			return this.state.BorderSpacing;
		}

		set
		{
			if (BoxEdges.AreDifferent(this.BorderSpacing, value))
			{
				this.EnsureState().BorderSpacing = value;
			}
		} }

		public Color ForeColor { get
		{
			// Only a SolidBrush has a single colour. A gradient, texture, null or missing brush
			// reads as Transparent.
			return GetBrushColor(this.ForeBrush);
		}

		set
		{
			// CreateBrush turns Color.Transparent into a null brush, so setting that colour clears
			// ForeBrush rather than storing a transparent brush.
			this.ForeBrush = CreateBrush(value);
		} }

		public BorderPainter Border { get
		{
			// Unlike the other getters, reading Border allocates the state, so merely inspecting
			// it makes the style carry a StyleState.
			return this.EnsureState().Border;
		}

		set
		{
			if (this.EnsureState().Border != value)
			{
				this.EnsureState().Border = value;
				// A non-null painter is rebound to this style. Null is stored as it is, and Paint
				// then skips the painter branch.
				if (value != null)
				{
					value.SetOwner(this);
				}
			}
		} }

		public Corners Corners { get
		{
			return this.corners;
		}

		set
		{
			if (Overlay.Framework.Corners.AreDifferent(this.corners, value))
			{
				this.corners = value;
			}
		} }

		public bool AntiAlias { get
		{
			return this.antiAlias;
		}

		set
		{
			if (this.antiAlias != value)
			{
				this.antiAlias = value;
			}
		} }

		public BoxEdges Padding { get
		{
			return this.padding;
		}

		set
		{
			if (BoxEdges.AreDifferent(this.padding, value))
			{
				this.padding = value;
			}
		} }

		internal BoxEdges ResolvedPadding { get
		{
			BoxEdges result = this.padding;
			if (this.rightToLeft)
			{
				result.Mirror();
			}
			return result;
		} }

		public bool Clipping { get
		{
			// TextFormatFlags.Default is zero, so this tests that the NoClipping bit is clear;
			// clipping is on when that bit is absent.
			return (this.textFormat & TextFormatFlags.NoClipping) == TextFormatFlags.Default;
		}

		set
		{
			if (this.Clipping != value)
			{
				if (value)
				{
					this.textFormat &= ~(TextFormatFlags.NoClipping);
				}
				else
				{
					this.textFormat |= TextFormatFlags.NoClipping;
				}
			}
		} }

		public bool PaddingEnabled { get
		{
			// Same test for NoPadding. Because the initial mask contains NoPadding, this reads
			// false on a fresh style.
			return (this.textFormat & TextFormatFlags.NoPadding) == TextFormatFlags.Default;
		}

		set
		{
			if (this.PaddingEnabled != value)
			{
				if (value)
				{
					this.textFormat &= ~(TextFormatFlags.NoPadding);
				}
				else
				{
					this.textFormat |= TextFormatFlags.NoPadding;
				}
			}
		} }

		internal bool RightToLeft { get
		{
			return this.rightToLeft;
		}

		// Besides toggling the RightToLeft bit, the setter flips the Right bit whenever the text
		// isn't centred, so logical Near stays on the reading-start side. For example,
		// left-aligned text without Right gains Right, and Far text loses it. This gives the same
		// mask as setting HorizontalAlign after RightToLeft.
		set
		{
			if (this.rightToLeft != value)
			{
				this.rightToLeft = value;
				if (value)
				{
					this.textFormat |= TextFormatFlags.RightToLeft;
				}
				else
				{
					this.textFormat &= ~(TextFormatFlags.RightToLeft);
				}
				if ((this.textFormat & TextFormatFlags.HorizontalCenter) == TextFormatFlags.Default)
				{
					if ((this.textFormat & TextFormatFlags.Right) != TextFormatFlags.Default)
					{
						this.textFormat &= ~(TextFormatFlags.Right);
					}
					else
					{
						this.textFormat |= TextFormatFlags.Right;
					}
				}
			}
		} }

		public BoxAlignment HorizontalAlign { get
		{
			return this.horizontalAlign;
		}

		set
		{
			if (this.horizontalAlign != value)
			{
				this.horizontalAlign = value;
				// In right-to-left mode, Near maps to the Right bit and Far to none, the mirror of
				// the left-to-right mapping below. Spread shares Center's bits in both modes.
				if (this.rightToLeft)
				{
					switch (value)
					{
						case BoxAlignment.Near:
						{
							this.textFormat |= TextFormatFlags.Right;
							this.textFormat &= ~(TextFormatFlags.HorizontalCenter);
							break;
						}
						case BoxAlignment.Center:
						case BoxAlignment.Spread:
						{
							this.textFormat |= TextFormatFlags.HorizontalCenter;
							this.textFormat &= ~(TextFormatFlags.Right);
							break;
						}
						default:
						{
							this.textFormat &= ~(TextFormatFlags.Right);
							this.textFormat &= ~(TextFormatFlags.HorizontalCenter);
							break;
						}
					}
				}
				else
				{
					switch (value)
					{
						case BoxAlignment.Far:
						{
							this.textFormat |= TextFormatFlags.Right;
							this.textFormat &= ~(TextFormatFlags.HorizontalCenter);
							break;
						}
						case BoxAlignment.Center:
						case BoxAlignment.Spread:
						{
							this.textFormat |= TextFormatFlags.HorizontalCenter;
							this.textFormat &= ~(TextFormatFlags.Right);
							break;
						}
						default:
						{
							this.textFormat &= ~(TextFormatFlags.Right);
							this.textFormat &= ~(TextFormatFlags.HorizontalCenter);
							break;
						}
					}
				}
			}
		} }

		public BoxAlignment VerticalAlign { get
		{
			return this.verticalAlign;
		}

		set
		{
			if (this.verticalAlign != value)
			{
				this.verticalAlign = value;
				// Near and any other value fall to the default case, which clears both bits and so
				// aligns text to the top.
				switch (value)
				{
					case BoxAlignment.Far:
					{
						this.textFormat |= TextFormatFlags.Bottom;
						this.textFormat &= ~(TextFormatFlags.VerticalCenter);
						break;
					}
					case BoxAlignment.Center:
					case BoxAlignment.Spread:
					{
						this.textFormat |= TextFormatFlags.VerticalCenter;
						this.textFormat &= ~(TextFormatFlags.Bottom);
						break;
					}
					default:
					{
						this.textFormat &= ~(TextFormatFlags.Bottom);
						this.textFormat &= ~(TextFormatFlags.VerticalCenter);
						break;
					}
				}
			}
		} }

		public ImageAlignment BackgroundPlacement { get
		{
			return this.backgroundPlacement;
		}

		set
		{
			if (this.backgroundPlacement != value)
			{
				this.backgroundPlacement = value;
			}
		} }

		public ImageScaling BackgroundLayout { get
		{
			return this.backgroundLayout;
		}

		set
		{
			if (this.backgroundLayout != value)
			{
				this.backgroundLayout = value;
			}
		} }

		public bool WordWrap { get
		{
			return this.wordWrap;
		}

		set
		{
			if (this.wordWrap != value)
			{
				this.wordWrap = value;
				// When wrapping is turned off, WordBreak is kept while Trimming is Word or
				// Character, because those trimming modes set WordBreak themselves together with
				// SingleLine.
				if (value)
				{
					this.textFormat |= TextFormatFlags.WordBreak;
				}
				else
				{
					if (this.trimming != StringTrimming.Word && this.trimming != StringTrimming.Character)
					{
						this.textFormat &= ~(TextFormatFlags.WordBreak);
					}
				}
			}
		} }

		public StringTrimming Trimming { get
		{
			return this.trimming;
		}

		set
		{
			// Maps GDI+ trimming onto TextRenderer bits. Every mode except None forces SingleLine.
			// Word and Character add WordBreak, EllipsisPath adds PathEllipsis, and
			// EllipsisCharacter and EllipsisWord both use WordEllipsis. None only clears these
			// bits.
			if (this.trimming != value)
			{
				this.trimming = value;
				// WordBreak is cleared up front when wrapping is off, so none is left over from an
				// earlier Word or Character mode; those two cases set it again.
				if (!this.wordWrap)
				{
					this.textFormat &= ~(TextFormatFlags.WordBreak);
				}
				switch (value)
				{
					case StringTrimming.None:
					{
						this.textFormat &= ~(TextFormatFlags.SingleLine);
						this.textFormat &= ~(TextFormatFlags.PathEllipsis);
						this.textFormat &= ~(TextFormatFlags.WordEllipsis);
						break;
					}
					case StringTrimming.Character:
					case StringTrimming.Word:
					{
						this.textFormat |= TextFormatFlags.SingleLine;
						this.textFormat |= TextFormatFlags.WordBreak;
						this.textFormat &= ~(TextFormatFlags.PathEllipsis);
						this.textFormat &= ~(TextFormatFlags.WordEllipsis);
						break;
					}
					case StringTrimming.EllipsisPath:
					{
						this.textFormat |= TextFormatFlags.SingleLine;
						this.textFormat |= TextFormatFlags.PathEllipsis;
						this.textFormat &= ~(TextFormatFlags.WordEllipsis);
						break;
					}
					case StringTrimming.EllipsisCharacter:
					case StringTrimming.EllipsisWord:
					{
						this.textFormat |= TextFormatFlags.SingleLine;
						this.textFormat |= TextFormatFlags.WordEllipsis;
						this.textFormat &= ~(TextFormatFlags.PathEllipsis);
						break;
					}
				}
			}
		} }

		public string FormatString { get
		{
			return this.formatString;
		}

		set
		{
			// Null is stored as an empty string, and FormatValue only applies a format when the
			// string is non-empty.
			if (value == null)
			{
				value = string.Empty;
			}
			if (this.formatString != value)
			{
				this.formatString = value;
			}
		} }

		public int WrapWidth { get
		{
			return this.wrapWidth;
		}

		set
		{
			if (this.wrapWidth != value)
			{
				this.wrapWidth = value;
			}
		} }

		public Size MinimumSize { get
		{
			return this.minimumSize;
		}

		set
		{
			if (this.minimumSize != value)
			{
				this.minimumSize = value;
			}
		} }

		/// <summary>
		/// Returns -1, meaning unset, until the state exists.
		/// </summary>
		public int Width { get
		{
			if (this.state == null)
			{
				return -1;
			}
			return this.state.Width;
		}

		set
		{
			if (this.Width != value)
			{
				this.EnsureState().Width = value;
			}
		} }

		public int Height { get
		{
			if (this.state == null)
			{
				return -1;
			}
			return this.state.Height;
		}

		set
		{
			if (this.Height != value)
			{
				this.EnsureState().Height = value;
			}
		} }

		public Cursor Cursor { get
		{
			return this.cursor;
		}

		set
		{
			if (this.cursor != value)
			{
				this.cursor = value;
			}
		} }

		public HotkeyPrefix KeyPrefix { get
		{
			// NoPrefix wins over HidePrefix when reading. The setter keeps at most one of the two
			// bits set.
			if ((this.textFormat & TextFormatFlags.NoPrefix) != TextFormatFlags.Default)
			{
				return HotkeyPrefix.None;
			}
			else
			{
				if ((this.textFormat & TextFormatFlags.HidePrefix) != TextFormatFlags.Default)
				{
					return HotkeyPrefix.Hide;
				}
				return HotkeyPrefix.Show;
			}
		}

		set
		{
			if (this.KeyPrefix != value)
			{
				switch (value)
				{
					case HotkeyPrefix.None:
					{
						this.textFormat |= TextFormatFlags.NoPrefix;
						this.textFormat &= ~(TextFormatFlags.HidePrefix);
						break;
					}
					case HotkeyPrefix.Hide:
					{
						this.textFormat |= TextFormatFlags.HidePrefix;
						this.textFormat &= ~(TextFormatFlags.NoPrefix);
						break;
					}
					case HotkeyPrefix.Show:
					{
						this.textFormat &= ~(TextFormatFlags.NoPrefix);
						this.textFormat &= ~(TextFormatFlags.HidePrefix);
						break;
					}
				}
			}
		} }

		public TextOrientation TextOrientation { get
		{
			return this.textOrientation;
		}

		set
		{
			if (value != this.textOrientation)
			{
				this.textOrientation = value;
			}
		} }

		public BoxStyle HotStyle { get
		{
			if (this.state == null)
			{
				return null;
			}
			return this.state.HotStyle;
		}

		// Sub-styles are stored by reference. CloneStyle deep-copies them, while CopyFrom assigns
		// the same instances, because BoxStyle doesn't implement ICloneable.
		set
		{
			if (this.HotStyle != value)
			{
				this.EnsureState().HotStyle = value;
			}
		} }

		public BoxStyle PressedStyle { get
		{
			if (this.state == null)
			{
				return null;
			}
			return this.state.PressedStyle;
		}

		set
		{
			if (this.PressedStyle != value)
			{
				this.EnsureState().PressedStyle = value;
			}
		} }

		public BoxStyle HotPressedStyle { get
		{
			if (this.state == null)
			{
				return null;
			}
			return this.state.HotPressedStyle;
		}

		set
		{
			if (this.HotPressedStyle != value)
			{
				this.EnsureState().HotPressedStyle = value;
			}
		} }

		public BoxStyle DisabledStyle { get
		{
			if (this.state == null)
			{
				return null;
			}
			return this.state.DisabledStyle;
		}

		set
		{
			if (this.DisabledStyle != value)
			{
				this.EnsureState().DisabledStyle = value;
			}
		} }

		public bool IsOpaque { get
		{
			return this.isOpaque;
		}

		set
		{
			// An opaque style gets a drop shadow in Paint, and HasOpaqueChildren reports it.
			if (this.isOpaque != value)
			{
				this.isOpaque = value;
			}
		} }

		public Color BackColor { get
		{
			// The Resolve helpers use this colour, not ForeColor, as the text colour for styles
			// without content.
			return GetBrushColor(this.BackBrush);
		}

		set
		{
			this.BackBrush = CreateBrush(value);
		} }

		public Color FillColor { get
		{
			// Reads Transparent until state exists. ResolveFillColor skips any colour with zero
			// alpha and moves on to the parent.
			if (this.state == null)
			{
				return Color.Transparent;
			}
			return this.state.Fill.GetStartColor();
		}

		set
		{
			if (this.FillColor != value)
			{
				this.EnsureState().Fill.SetStartColor(value);
			}
		} }

		public GradientStyle FillMode { get
		{
			if (this.state == null)
			{
				return GradientStyle.Solid;
			}
			return this.state.Fill.GetGradientStyle();
		}

		set
		{
			if (this.FillMode != value)
			{
				this.EnsureState().Fill.SetGradientStyle(value);
			}
		} }

		public Blend FillBlend { get
		{
			if (this.state == null)
			{
				return null;
			}
			return this.state.Fill.GetBlend();
		}

		set
		{
			if (this.FillBlend != value)
			{
				this.EnsureState().Fill.SetBlend(value);
			}
		} }

		public ColorBlend FillColorBlend { get
		{
			if (this.state == null)
			{
				return null;
			}
			return this.state.Fill.GetColorBlend();
		}

		set
		{
			if (this.FillColorBlend != value)
			{
				this.EnsureState().Fill.SetColorBlend(value);
			}
		} }

		public Point GradientCenter { get
		{
			// Reported as (50, 50) until the state exists.
			if (this.state == null)
			{
				return new Point(50, 50);
			}
			return this.state.Fill.GetCenterPoint();
		}

		set
		{
			if (this.GradientCenter != value)
			{
				this.EnsureState().Fill.SetCenterPoint(value);
			}
		} }

		public Color GradientEndColor { get
		{
			if (this.state == null)
			{
				return Color.Transparent;
			}
			return this.state.Fill.GetEndColor();
		}

		set
		{
			if (this.GradientEndColor != value)
			{
				this.EnsureState().Fill.SetEndColor(value);
			}
		} }

		public bool FillEnabled { get
		{
			// Backed by the fill's gamma-correction setting; it reads true while no state exists.
			if (this.state == null)
			{
				return true;
			}
			return this.state.Fill.GetGammaCorrection();
		}

		set
		{
			if (this.FillEnabled != value)
			{
				this.EnsureState().Fill.SetGammaCorrection(value);
			}
		} }

		/// <summary>
		/// Once attached, Paint and the Resolve helpers reuse this context instead of building and
		/// routing a new one on every call. CloneStyle clones it for each copy.
		/// </summary>
		internal void AttachRenderCache(StyleContext value)
		{
			this.renderCache = value;
		}

		public Rectangle ApplyInsets(Rectangle bounds)
		{
			// Each of the margin, border spacing and padding grows the result of the previous
			// step. The mirrored variants are used in right-to-left mode so the left and right
			// insets swap.
			if (!this.rightToLeft)
			{
				bounds = this.margin.Inflate(bounds);
				if (this.state != null)
				{
					bounds = this.state.BorderSpacing.Inflate(bounds);
				}
				bounds = this.padding.Inflate(bounds);
			}
			else
			{
				bounds = this.margin.InflateMirrored(bounds);
				if (this.state != null)
				{
					bounds = this.state.BorderSpacing.InflateMirrored(bounds);
				}
				bounds = this.padding.InflateMirrored(bounds);
			}
			return bounds;
		}

		internal Size ExpandSize(Size size)
		{
			return this.ExpandSize(size.Width, size.Height);
		}

		/// <summary>
		/// Adds the combined horizontal and vertical insets. For example, horizontal totals of 4
		/// (margin), 6 (padding) and 2 (spacing) turn a width of 100 into 112. Border spacing
		/// counts only once a state exists.
		/// </summary>
		internal Size ExpandSize(int width, int height)
		{
			width += this.margin.Horizontal + this.padding.Horizontal;
			height += this.margin.Vertical + this.padding.Vertical;
			if (this.state != null)
			{
				width += this.state.BorderSpacing.Horizontal;
				height += this.state.BorderSpacing.Vertical;
			}
			return new Size(width, height);
		}

		internal int ExpandWidth(int width)
		{
			width += this.margin.Horizontal + this.padding.Horizontal;
			if (this.state != null)
			{
				width += this.state.BorderSpacing.Horizontal;
			}
			return width;
		}

		internal int ExpandHeight(int height)
		{
			height += this.margin.Vertical + this.padding.Vertical;
			if (this.state != null)
			{
				height += this.state.BorderSpacing.Vertical;
			}
			return height;
		}

		public Rectangle RemoveInsets(Rectangle bounds)
		{
			if (!this.rightToLeft)
			{
				bounds = this.margin.Deflate(bounds);
				if (this.state != null)
				{
					bounds = this.state.BorderSpacing.Deflate(bounds);
				}
				bounds = this.padding.Deflate(bounds);
			}
			else
			{
				bounds = this.margin.DeflateMirrored(bounds);
				if (this.state != null)
				{
					bounds = this.state.BorderSpacing.DeflateMirrored(bounds);
				}
				bounds = this.padding.DeflateMirrored(bounds);
			}
			return bounds;
		}

		internal Size ShrinkSize(Size size)
		{
			return this.ShrinkSize(size.Width, size.Height);
		}

		internal Size ShrinkSize(int width, int height)
		{
			width -= this.margin.Horizontal + this.padding.Horizontal;
			height -= this.margin.Vertical + this.padding.Vertical;
			if (this.state != null)
			{
				width -= this.state.BorderSpacing.Horizontal;
				height -= this.state.BorderSpacing.Vertical;
			}
			// Clamped at zero. For example, a width of 10 with 12 pixels of total horizontal
			// insets gives -2, which is returned as 0.
			return new Size((width > 0 ? width : 0), (height > 0 ? height : 0));
		}

		internal int ShrinkWidth(int width)
		{
			width -= this.margin.Horizontal + this.padding.Horizontal;
			if (this.state != null)
			{
				width -= this.state.BorderSpacing.Horizontal;
			}
			if (width <= 0)
			{
				return 0;
			}
			return width;
		}

		internal int ShrinkHeight(int height)
		{
			height -= this.margin.Vertical + this.padding.Vertical;
			if (this.state != null)
			{
				height -= this.state.BorderSpacing.Vertical;
			}
			if (height <= 0)
			{
				return 0;
			}
			return height;
		}

		/// <summary>
		/// MemberwiseClone copies every field. The render cache is cloned against the copy so the
		/// new context is bound to it, and the state is deep-copied through StyleState.Copy.
		/// </summary>
		public BoxStyle CloneStyle()
		{
			BoxStyle copy = (BoxStyle) this.MemberwiseClone();
			if (this.renderCache != null)
			{
				copy.renderCache = this.renderCache.Clone(copy);
			}
			if (this.state != null)
			{
				copy.state = this.state.Copy(copy);
			}
			return copy;
		}

		/// <summary>
		/// Copies every public readable and writable property except Name, through the property
		/// setters, so the text-flag mask is rebuilt on this style.
		/// </summary>
		public void CopyFrom(BoxStyle source)
		{
			this.CopyProperties(source, false);
		}

		/// <summary>
		/// Skips any property whose value equals its DefaultValueAttribute. No property of this
		/// class carries that attribute, so in practice only properties whose value is null are
		/// skipped.
		/// </summary>
		public void CopyNonDefaultFrom(BoxStyle source)
		{
			this.CopyProperties(source, true);
		}

		/// <summary>
		/// Painting works from the outside in. Padding is removed first, then the shadow is drawn
		/// just outside what remains (if opaque), the border ring is filled and removed, and the
		/// background brush and image fill the interior. The value is drawn last, inside the
		/// margin. With content set, a StyleContext supplies the border widths, brushes, background
		/// theme and image; otherwise the style's border spacing, ForeBrush, border painter, fill
		/// and BackImage are used.
		/// </summary>
		internal void Paint(Graphics graphics, Element element, object value, Rectangle bounds)
		{
			StyleContext context = null;
			if (this.content != null)
			{
				context = this.renderCache;
				// When nothing is cached, a fresh context is filled by routing it through the
				// element. It isn't stored in renderCache, so each paint repeats the request.
				if (context == null)
				{
					context = new StyleContext(this);
					element.RouteRequest(context);
				}
			}
			BoxEdges outer = this.padding;
			if (this.rightToLeft)
			{
				outer.Mirror();
			}
			bounds = outer.Deflate(bounds);
			if (this.isOpaque)
			{
				this.PaintShadow(graphics, bounds);
			}
			// This is the rectangle after padding. In the context path the value is later placed
			// inside the margin of this rectangle, which still includes the border area, not
			// inside the border.
			Rectangle contentBounds = bounds;
			BoxEdges border = context != null ? context.GetBorder() : this.BorderSpacing;
			// With anti-aliasing and a context, the box is drawn as an ellipse. The bounds shrink
			// by one pixel so the right and bottom outline stays inside, then by half the left
			// border width each side, because a pen stroke straddles its path. For example, a
			// 50×30 box with a 4-pixel border becomes 49×29, then 45×25.
			if (this.antiAlias && context != null)
			{
				bounds.Width -= 1;
				bounds.Height -= 1;
				SmoothingMode previousMode = graphics.SmoothingMode;
				graphics.SmoothingMode = SmoothingMode.HighQuality;
				// Only the left border width sizes the ellipse pen, and a negative width counts as
				// zero.
				int borderWidth = Math.Max(border.Left, 0);
				if (borderWidth > 1)
				{
					bounds.Inflate((-borderWidth) / 2, (-borderWidth) / 2);
				}
				if (bounds.Width > 0 && bounds.Height > 0)
				{
					IPaintTheme theme = context.GetBackground();
					if (theme != null)
					{
						Brush fillBrush = theme.GetBrush(bounds);
						if (fillBrush != null)
						{
							graphics.FillEllipse(fillBrush, bounds);
							// The brush is disposed only when the theme reports it must be, so
							// brushes the theme keeps for reuse stay alive.
							if (theme.MustDisposeBrush())
							{
								fillBrush.Dispose();
							}
						}
					}
					if (context.GetImage() != null)
					{
						// The clip is saved and restored around the image, so the image is
						// confined to the ellipse without affecting later drawing on this
						// Graphics.
						Region previousClip = graphics.Clip;
						using (GraphicsPath ellipsePath = new GraphicsPath())
						{
							ellipsePath.AddEllipse(bounds);
							using (Region ellipseRegion = new Region(ellipsePath))
							{
								graphics.IntersectClip(ellipseRegion);
								DrawImage(graphics, context.GetImage(), bounds, this.imageLayout, this.imagePlacement, false, this.rightToLeft, false);
								graphics.Clip = previousClip;
							}
						}
					}
				}
				if (borderWidth > 0 && context.GetBorderBrush() != null)
				{
					Pen borderPen = new Pen(context.GetBorderBrush(), (float) borderWidth);
					graphics.DrawEllipse(borderPen, bounds);
					borderPen.Dispose();
				}
				graphics.SmoothingMode = previousMode;
			}
			else
			{
				// Any empty border is replaced by BoxEdges.Empty, so the rounded paths below
				// subtract nothing.
				if (border.IsEmpty)
				{
					border = BoxEdges.Empty;
				}
				else
				{
					if (this.rightToLeft)
					{
						border.Mirror();
					}
					// One brush fills the whole ring. Without a context this is ForeBrush, which
					// defaults to black, so the style's own border painter is reached only when
					// ForeBrush has been set to null.
					Brush borderBrush = context != null ? context.GetBorderBrush() : this.ForeBrush;
					if (borderBrush != null)
					{
						// The path holds the outer and inner outlines. FillPath's default
						// alternate fill mode fills only the ring between them.
						using (GraphicsPath borderPath = this.CreateBorderPath(bounds, border))
						{
							graphics.FillPath(borderBrush, borderPath);
						}
					}
					else
					{
						if (context != null)
						{
							// Per-side brushes are used only when the context supplies at least
							// one of them; a context with no border brushes draws no border but
							// still reserves its width.
							if (context.GetRightBrush() != null || context.GetBottomBrush() != null || context.GetLeftBrush() != null || context.GetTopBrush() != null)
							{
								BorderPainter.PaintSides(graphics, bounds, this.corners, border, context.GetLeftBrush(), context.GetTopBrush(), context.GetRightBrush(), context.GetBottomBrush(), this.rightToLeft);
							}
						}
						else
						{
							if (this.state != null && this.state.Border != null && !this.state.Border.IsEmpty)
							{
								this.state.Border.Paint(graphics, bounds, this.corners, border, this.rightToLeft);
							}
						}
					}
					// The background and image that follow fill only the area inside the border.
					bounds = border.Deflate(bounds);
				}
				if (bounds.Width > 0 && bounds.Height > 0)
				{
					Brush backgroundBrush = null;
					IPaintTheme theme = null;
					if (context != null)
					{
						theme = context.GetBackground();
						if (theme != null)
						{
							backgroundBrush = theme.GetBrush(bounds);
						}
					}
					else
					{
						if (this.state != null)
						{
							// The fill creates its brush for these bounds so a gradient spans the
							// interior. theme stays null on this path, so the disposal check below
							// applies only to theme brushes.
							backgroundBrush = this.state.Fill.CreateBrush(bounds);
						}
					}
					if (backgroundBrush != null)
					{
						if (this.corners.IsEmpty)
						{
							graphics.FillRectangle(backgroundBrush, bounds);
						}
						else
						{
							// The border is passed so the inner arcs shrink by the border width
							// and meet the inside edge of the rounded ring.
							using (GraphicsPath backgroundPath = this.CreateRoundedPath(bounds, border))
							{
								graphics.FillPath(backgroundBrush, backgroundPath);
							}
						}
						if (theme != null && theme.MustDisposeBrush())
						{
							backgroundBrush.Dispose();
						}
					}
					// Only the style's own BackImage is flipped in right-to-left mode, because
					// mirror is passed as context == null; context images are drawn as given.
					Image backgroundImage = context != null ? context.GetImage() : this.BackImage;
					if (backgroundImage != null)
					{
						if (this.corners.IsEmpty)
						{
							DrawImage(graphics, backgroundImage, bounds, this.imageLayout, this.imagePlacement, false, this.rightToLeft, context == null);
						}
						else
						{
							Region previousClip = graphics.Clip;
							using (GraphicsPath clipPath = this.CreateRoundedPath(bounds, border))
							{
								using (Region clipRegion = new Region(clipPath))
								{
									graphics.IntersectClip(clipRegion);
									DrawImage(graphics, backgroundImage, bounds, this.imageLayout, this.imagePlacement, false, this.rightToLeft, context == null);
									graphics.Clip = previousClip;
								}
							}
						}
					}
				}
			}
			if (value != null)
			{
				// The margin sits inside the border here; it is mirrored for right-to-left layout
				// before being removed.
				BoxEdges inner = this.margin;
				if (this.rightToLeft)
				{
					inner.Mirror();
				}
				bounds = inner.Deflate(context != null ? contentBounds : bounds);
				if (bounds.Width > 0 && bounds.Height > 0)
				{
					this.PaintContent(graphics, element, value, bounds, context);
				}
			}
		}

		/// <summary>
		/// Draws four copies of the outline, offset 1 to 4 pixels down and right, each with the
		/// original outline cut out so the box itself isn't darkened. Alpha falls 110, 80, 50, 20
		/// (140 − 30 × offset). The layers overlap, so pixels next to the box are covered by all
		/// four and the shadow fades outward.
		/// </summary>
		private void PaintShadow(Graphics graphics, Rectangle bounds)
		{
			using (GraphicsPath outline = this.CreateOutlinePath(bounds))
			{
				for (int offset = 1; offset <= 4; offset++)
				{
					Rectangle shadowBounds = bounds;
					shadowBounds.Offset(offset, offset);
					using (GraphicsPath shadowPath = this.CreateOutlinePath(shadowBounds))
					{
						using (Region shadowRegion = new Region(shadowPath))
						{
							using (Brush shadowBrush = new SolidBrush(Color.FromArgb(140 - (30 * offset), Color.Black)))
							{
								shadowRegion.Exclude(outline);
								graphics.FillRegion(shadowBrush, shadowRegion);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// A layout of None draws nothing. In right-to-left mode with mirror set, a flipped Bitmap
		/// copy is drawn and disposed at the end, so the caller's image is never changed.
		/// </summary>
		internal static void DrawImage(Graphics graphics, Image image, Rectangle bounds, ImageScaling layout, ImageAlignment placement, bool disabled, bool rightToLeft, bool mirror)
		{
			if (layout == ImageScaling.None)
			{
				return;
			}
			float scaleX = 1f;
			float scaleY = 1f;
			bool disposeImage = false;
			if (rightToLeft)
			{
				if (mirror)
				{
					image = new Bitmap(image);
					image.RotateFlip(RotateFlipType.RotateNoneFlipX);
					disposeImage = true;
				}
			}
			// The size is read after the optional copy so it matches the image that is actually
			// drawn.
			Size imageSize = image.Size;
			switch (layout)
			{
				case ImageScaling.Stretch:
				{
					if (disabled)
					{
						graphics.DrawImage(image, bounds, 0, 0, imageSize.Width, imageSize.Height, GraphicsUnit.Pixel, BoxStyle.DisabledImageAttributes);
					}
					else
					{
						graphics.DrawImage(image, bounds);
					}
					break;
				}
				case ImageScaling.TileStretch:
				case ImageScaling.TileStretchHorizontal:
				case ImageScaling.TileStretchVertical:
				{
					// The three TileStretch modes draw the image in slices: fixed-size edges with
					// a stretched centre. DrawStretchedImage holds the details.
					BoxStyle.DrawStretchedImage(graphics, image, bounds, layout, imageSize.Width, imageSize.Height, disabled);
					break;
				}
				case ImageScaling.Tile:
				{
					using (TextureBrush tileBrush = new TextureBrush(image, WrapMode.Tile))
					{
						// The texture is translated to the box origin so tiles start at the box's
						// corner rather than at the surface origin.
						tileBrush.TranslateTransform((float) bounds.X, (float) bounds.Y);
						graphics.FillRectangle(tileBrush, bounds);
					}
					break;
				}
				case ImageScaling.Scale:
				case ImageScaling.Clip:
				{
					// Scale fits the image inside the bounds while keeping its aspect ratio. For
					// example, bounds of 100×50 and an image of 40×40 give min(2.5, 1.25) = 1.25,
					// so the image is drawn at 50×50. Clip keeps the natural size.
					if (layout == ImageScaling.Scale && imageSize.Width > 0 && imageSize.Height > 0)
					{
						float scale = Math.Min((float) bounds.Width / (float) imageSize.Width, (float) bounds.Height / (float) imageSize.Height);
						scaleX = (scaleY = scale);
					}
					Rectangle imageBounds = bounds;
					imageBounds.Width = (int) ((imageSize.Width * scaleX) + 0.5f);
					imageBounds.Height = (int) ((imageSize.Height * scaleY) + 0.5f);
					// Left and right placements swap in right-to-left mode. Top, middle and bottom
					// centre placements stay as they are.
					if (rightToLeft)
					{
						switch (placement)
						{
							case ImageAlignment.TopLeft:
							{
								placement = ImageAlignment.TopRight;
								break;
							}
							case ImageAlignment.TopRight:
							{
								placement = ImageAlignment.TopLeft;
								break;
							}
							case ImageAlignment.MiddleLeft:
							{
								placement = ImageAlignment.MiddleRight;
								break;
							}
							case ImageAlignment.MiddleRight:
							{
								placement = ImageAlignment.MiddleLeft;
								break;
							}
							case ImageAlignment.BottomLeft:
							{
								placement = ImageAlignment.BottomRight;
								break;
							}
							case ImageAlignment.BottomRight:
							{
								placement = ImageAlignment.BottomLeft;
								break;
							}
						}
					}
					imageBounds = BoxStyle.AlignRect(bounds, imageBounds, placement);
					// An image that fits is drawn directly. Otherwise it is drawn under a clip to
					// the bounds, which is saved and restored, and a metafile is first rasterised
					// to a Bitmap that is disposed afterwards.
					if (bounds.Contains(imageBounds))
					{
						if (disabled)
						{
							graphics.DrawImage(image, imageBounds, 0, 0, imageSize.Width, imageSize.Height, GraphicsUnit.Pixel, BoxStyle.DisabledImageAttributes);
						}
						else
						{
							graphics.DrawImage(image, imageBounds);
						}
					}
					else
					{
						if (image is Metafile)
						{
							image = new Bitmap(image);
							disposeImage = true;
						}
						Region previousClip = graphics.Clip;
						graphics.IntersectClip(bounds);
						if (disabled)
						{
							graphics.DrawImage(image, imageBounds, 0, 0, imageSize.Width, imageSize.Height, GraphicsUnit.Pixel, BoxStyle.DisabledImageAttributes);
						}
						else
						{
							graphics.DrawImage(image, imageBounds);
						}
						graphics.Clip = previousClip;
					}
					break;
				}
			}
			if (disposeImage)
			{
				image.Dispose();
			}
		}

		internal Size MeasureContent(Element element, Graphics graphics, object value)
		{
			// A maxWidth of -1 means the text width is unbounded.
			return this.MeasureContent(element, graphics, value, -1);
		}

		internal Size MeasureContent(Element element, Graphics graphics, object value, int maxWidth)
		{
			// Images measure at their pixel size. Byte arrays are decoded only to read the size
			// and are then disposed; if decoding fails, the array falls through to text measuring.
			if (value is Image)
			{
				return ((Image) value).Size;
			}
			else
			{
				if (value is byte[])
				{
					Image image = BoxStyle.LoadImageFromBytes(value as byte[]);
					if (image != null)
					{
						Size imageSize = image.Size;
						image.Dispose();
						return imageSize;
					}
				}
			}
			Font textFont = ResolveFont(element);
			string text = this.FormatValue(value);
			bool isEmpty = false;
			// Empty text is measured as "0" so the box still gets one line's height, then its
			// width is forced to 0. The width limit is also dropped because wrapping doesn't
			// matter here.
			if (text == null || text.Length == 0)
			{
				text = "0";
				isEmpty = true;
				maxWidth = -1;
			}
			if (maxWidth < 0)
			{
				maxWidth = int.MaxValue;
			}
			Size size;
			// Rotated text is measured with GDI+ using the same StringFormat as
			// DrawTextWithFormat, including trailing spaces. Horizontal text uses TextRenderer
			// with the flag mask, matching PaintContent.
			if (this.TextOrientation != TextOrientation.Horizontal)
			{
				StringFormat format = this.CreateStringFormat();
				format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
				SizeF measured = graphics.MeasureString(text, textFont, maxWidth, format);
				format.Dispose();
				size = Size.Ceiling(measured);
			}
			else
			{
				size = TextRenderer.MeasureText(graphics, text, textFont, new Size(maxWidth, 0), this.textFormat);
				// Mono's TextRenderer leaves the spaces at the end out of the measure (Windows' counts them)
				if (Environment.OSVersion.Platform == PlatformID.Unix && text.EndsWith(" "))
				{
					// Appending "x" keeps the trailing spaces from being dropped, so the width
					// difference between the padded and the trimmed string is the width of those
					// spaces.
					size.Width += TextRenderer.MeasureText(graphics, text + "x", textFont, new Size(maxWidth, 0), this.textFormat).Width - TextRenderer.MeasureText(graphics, text.TrimEnd(' ') + "x", textFont, new Size(maxWidth, 0), this.textFormat).Width;
				}
			}
			if (isEmpty)
			{
				size.Width = 0;
			}
			return size;
		}

		/// <summary>
		/// True when this style or any of its hot, pressed, hot-pressed or disabled sub-styles is
		/// opaque. Without a state only the style's own flag counts.
		/// </summary>
		internal bool HasOpaqueChildren()
		{
			if (!this.IsOpaque)
			{
				if (this.state != null)
				{
					if ((this.state.HotStyle == null || !this.state.HotStyle.IsOpaque) && (this.state.PressedStyle == null || !this.state.PressedStyle.IsOpaque) && (this.state.HotPressedStyle == null || !this.state.HotPressedStyle.IsOpaque))
					{
						return this.state.DisabledStyle != null && this.state.DisabledStyle.IsOpaque;
					}
					else
					{
						return true;
					}
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Starts at the element itself and returns the font of the nearest style that has one,
		/// falling back to Default's message-box font.
		/// </summary>
		internal static Font ResolveFont(Element element)
		{
			for (Element current = element; current != null; current = current.GetParent())
			{
				BoxStyle style = current.ResolveStyle();
				if (style != null && style.font != null)
				{
					return style.font;
				}
			}
			return Default.font;
		}

		/// <summary>
		/// Walks the chain the same way as ResolveFont and returns the descent of the same font,
		/// not its height.
		/// </summary>
		internal static int ResolveFontHeight(Element element)
		{
			for (; element != null; element = element.GetParent())
			{
				BoxStyle style = element.ResolveStyle();
				if (style != null && style.font != null)
				{
					return style.fontDescent;
				}
			}
			return Default.fontDescent;
		}

		/// <summary>
		/// Color.Empty has all-zero ARGB and would draw invisibly, so Magenta is substituted for a
		/// missing context colour.
		/// </summary>
		private static Color EnsureColor(Color color)
		{
			if (color.IsEmpty)
			{
				color = Color.Magenta;
			}
			return color;
		}

		/// <summary>
		/// Returns true when it created the brush, so the caller must dispose it, and false for a
		/// shared brush. The first style with content wins and yields a new brush from its
		/// context's fore colour; otherwise the first style with a BackBrush is used.
		/// </summary>
		internal static bool ResolveBrush(Element element, out Brush brush)
		{
			for (Element current = element; current != null; current = current.GetParent())
			{
				BoxStyle style = current.ResolveStyle();
				if (style != null)
				{
					if (style.Content != null)
					{
						StyleContext context = style.renderCache;
						if (context == null)
						{
							context = new StyleContext(style);
							current.RouteRequest(context);
						}
						brush = new SolidBrush(BoxStyle.EnsureColor(context.GetForeColor()));
						return true;
					}
					else
					{
						if (style.BackBrush != null)
						{
							// GrayText replaces the brush only when the resolved style is the one
							// GetStyle returns and the starting element, not the ancestor, isn't
							// enabled in its hierarchy.
							brush = (style != current.GetStyle() || element.IsEnabledInHierarchy()) ? style.BackBrush : SystemBrushes.GrayText;
							return false;
						}
					}
				}
			}
			brush = element.IsEnabledInHierarchy() ? BoxStyle.Default.BackBrush : SystemBrushes.GrayText;
			return false;
		}

		/// <summary>
		/// Follows the same walk and rules as ResolveBrush but returns a colour. A disabled element
		/// with no style colour gets GrayText; otherwise it gets Default's WindowText colour.
		/// </summary>
		internal static Color ResolveBackColor(Element element)
		{
			for (Element current = element; current != null; current = current.GetParent())
			{
				BoxStyle style = current.ResolveStyle();
				if (style != null)
				{
					if (style.Content != null)
					{
						StyleContext context = style.renderCache;
						if (context == null)
						{
							context = new StyleContext(style);
							current.RouteRequest(context);
						}
						return BoxStyle.EnsureColor(context.GetForeColor());
					}
					else
					{
						if (style.BackBrush != null)
						{
							if (style != current.GetStyle() || element.IsEnabledInHierarchy())
							{
								return style.BackColor;
							}
							else
							{
								return SystemColors.GrayText;
							}
						}
					}
				}
			}
			if (!element.IsEnabledInHierarchy())
			{
				return SystemColors.GrayText;
			}
			return Default.BackColor;
		}

		/// <summary>
		/// Returns the first fill or theme colour with non-zero alpha, so transparent fills let the
		/// parent's colour show through.
		/// </summary>
		internal static Color ResolveFillColor(Element element)
		{
			for (; element != null; element = element.GetParent())
			{
				BoxStyle style = element.ResolveStyle();
				if (style != null)
				{
					Color color = Color.Empty;
					if (style.Content == null)
					{
						color = style.FillColor;
					}
					else
					{
						StyleContext context = style.renderCache;
						if (context == null)
						{
							context = new StyleContext(style);
							element.RouteRequest(context);
						}
						IPaintTheme theme = context.GetBackground();
						if (theme != null)
						{
							color = context.GetBackground().GetColor();
						}
					}
					if (color.A > 0)
					{
						return color;
					}
				}
			}
			return Default.FillColor;
		}

		/// <summary>
		/// Strings are drawn according to TextOrientation. Images and byte arrays are drawn with
		/// BackgroundLayout and BackgroundPlacement, grayed when the element is disabled. Any other
		/// value is formatted and always drawn horizontally.
		/// </summary>
		private void PaintContent(Graphics graphics, Element element, object value, Rectangle bounds, StyleContext context)
		{
			FontFlags flags = FontFlags.None;
			bool disposeResource = false;
			if (value is string)
			{
				if ((value as string).Length == 0)
				{
					return;
				}
				if (context != null)
				{
					flags = context.GetFontFlags();
				}
				Font textFont = BoxStyle.ResolveFont(element);
				if (flags != FontFlags.None)
				{
					// ApplyFontFlags returns true only when it built a new Font. That font is
					// disposed below, while the resolved font, which is shared, is left alone.
					disposeResource = BoxStyle.ApplyFontFlags(ref textFont, flags);
				}
				switch (this.textOrientation)
				{
					case TextOrientation.Horizontal:
					{
						// The colour comes from the context's fore colour or from
						// ResolveBackColor, which walks the chain through BackBrush colours.
						TextRenderer.DrawText(graphics, value as string, textFont, bounds, context != null ? BoxStyle.EnsureColor(context.GetForeColor()) : BoxStyle.ResolveBackColor(element), this.textFormat);
						break;
					}
					case TextOrientation.VerticalUp:
					{
						using (Matrix rotation = new Matrix())
						{
							Matrix previousTransform = graphics.Transform;
							// A 180° turn about the centre of the bounds, combined with the
							// vertical right-to-left StringFormat, makes the text read upward. The
							// rotation is assigned as the whole transform, and the earlier one is
							// restored afterwards.
							rotation.RotateAt(180f, new Point(bounds.X + (bounds.Width / 2), bounds.Y + (bounds.Height / 2)));
							graphics.Transform = rotation;
							this.DrawTextWithFormat(context, graphics, element, value as string, textFont, bounds);
							graphics.Transform = previousTransform;
						}
						break;
					}
					case TextOrientation.VerticalDown:
					{
						this.DrawTextWithFormat(context, graphics, element, value as string, textFont, bounds);
						break;
					}
				}
				if (disposeResource)
				{
					textFont.Dispose();
				}
				return;
			}
			else
			{
				Image image = value as Image;
				if (image == null)
				{
					byte[] imageData = value as byte[];
					if (imageData != null)
					{
						// Decoded byte images are owned here and disposed after drawing; images
						// passed in as Image are not disposed.
						image = BoxStyle.LoadImageFromBytes(imageData);
						if (image != null)
						{
							disposeResource = true;
						}
					}
				}
				if (image != null)
				{
					BoxStyle.DrawImage(graphics, image, bounds, this.BackgroundLayout, this.BackgroundPlacement, !element.IsEnabledInHierarchy(), this.rightToLeft, false);
					if (disposeResource)
					{
						image.Dispose();
					}
				}
				else
				{
					value = this.FormatValue(value);
					if ((value as string).Length == 0)
					{
						return;
					}
					if (context != null)
					{
						flags = context.GetFontFlags();
					}
					Font textFont = BoxStyle.ResolveFont(element);
					if (flags != FontFlags.None)
					{
						disposeResource = BoxStyle.ApplyFontFlags(ref textFont, flags);
					}
					TextRenderer.DrawText(graphics, value as string, textFont, bounds, context != null ? BoxStyle.EnsureColor(context.GetForeColor()) : BoxStyle.ResolveBackColor(element), this.textFormat);
					if (disposeResource)
					{
						textFont.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Without a context, ResolveBrush decides whether the brush is new and must be disposed;
		/// the brush built from a context colour always is.
		/// </summary>
		private void DrawTextWithFormat(StyleContext context, Graphics graphics, Element element, string text, Font textFont, Rectangle bounds)
		{
			Brush brush;
			bool disposeBrush;
			if (context == null)
			{
				disposeBrush = BoxStyle.ResolveBrush(element, out brush);
			}
			else
			{
				brush = new SolidBrush(BoxStyle.EnsureColor(context.GetForeColor()));
				disposeBrush = true;
			}
			StringFormat format = this.CreateStringFormat();
			graphics.DrawString(text, textFont, brush, bounds, format);
			format.Dispose();
			if (disposeBrush)
			{
				brush.Dispose();
			}
		}

		/// <summary>
		/// Strings pass through unchanged. An IFormattable value uses FormatString in the current
		/// culture, so 3.5 with "0.00" becomes "3.50" where the decimal separator is a period. Null
		/// becomes an empty string, and anything else uses ToString.
		/// </summary>
		private string FormatValue(object value)
		{
			string text = value as string;
			if (text != null)
			{
				return text;
			}
			else
			{
				IFormattable formattable = value as IFormattable;
				if (formattable != null && this.FormatString.Length > 0)
				{
					return formattable.ToString(this.FormatString, CultureInfo.CurrentCulture);
				}
				else
				{
					if (value == null)
					{
						return string.Empty;
					}
				}
			}
			return value.ToString();
		}

		/// <summary>
		/// Returns a new path that the caller must dispose. It is rounded only when corners are set
		/// and has no border inset.
		/// </summary>
		internal GraphicsPath CreateOutlinePath(Rectangle bounds)
		{
			GraphicsPath path = new GraphicsPath();
			if (!this.corners.IsEmpty)
			{
				this.AddRoundedRect(path, bounds, BoxEdges.Empty);
			}
			else
			{
				path.AddRectangle(bounds);
			}
			return path;
		}

		private GraphicsPath CreateRoundedPath(Rectangle bounds, BoxEdges border)
		{
			GraphicsPath path = new GraphicsPath();
			this.AddRoundedRect(path, bounds, border);
			return path;
		}

		/// <summary>
		/// The inner outline is added only while it has a positive size; when the border swallows
		/// the box, the whole outline is filled solid. In the rounded case CloseFigure keeps the
		/// two outlines as separate figures.
		/// </summary>
		private GraphicsPath CreateBorderPath(Rectangle bounds, BoxEdges border)
		{
			GraphicsPath path = new GraphicsPath();
			if (this.corners.IsEmpty)
			{
				path.AddRectangle(bounds);
				bounds = border.Deflate(bounds);
				if (bounds.Width > 0 && bounds.Height > 0)
				{
					path.AddRectangle(bounds);
				}
			}
			else
			{
				this.AddRoundedRect(path, bounds, BoxEdges.Empty);
				bounds = border.Deflate(bounds);
				if (bounds.Width > 0 && bounds.Height > 0)
				{
					path.CloseFigure();
					this.AddRoundedRect(path, bounds, border);
				}
			}
			return path;
		}

		/// <summary>
		/// Each corner box is 2 × (radius − border) on each axis, capped at half the bounds and
		/// floored at 0, so inner outlines get smaller radii. For example, a radius of 8 with a
		/// 3-pixel border gives a 10×10 arc box, and with no border a 16×16 box. The straight edges
		/// join the midpoints of the corner boxes.
		/// </summary>
		internal void AddRoundedRect(GraphicsPath path, Rectangle bounds, BoxEdges border)
		{
			Corners radii = this.corners;
			if (this.rightToLeft)
			{
				radii.Mirror();
			}
			Rectangle topLeft = this.GetCornerRect(bounds, radii.TopLeft - border.Left, radii.TopLeft - border.Top);
			Rectangle topRight = this.GetCornerRect(bounds, radii.TopRight - border.Right, radii.TopRight - border.Top);
			Rectangle bottomLeft = this.GetCornerRect(bounds, radii.BottomLeft - border.Left, radii.BottomLeft - border.Bottom);
			Rectangle bottomRight = this.GetCornerRect(bounds, radii.BottomRight - border.Right, radii.BottomRight - border.Bottom);
			// GetCornerRect leaves every box at the bounds' origin, so the right and bottom ones
			// are moved to the far edges here.
			topRight.X = bounds.Right - topRight.Width;
			bottomRight.X = bounds.Right - bottomRight.Width;
			bottomLeft.Y = bounds.Bottom - bottomLeft.Height;
			bottomRight.Y = bounds.Bottom - bottomRight.Height;
			path.AddLine(topLeft.X + (topLeft.Width / 2), topLeft.Y, topRight.X + (topRight.Width / 2), topRight.Y);
			// An arc is added only when its box is big enough, so a zero radius leaves a square
			// corner joined by the straight lines. The right and bottom arcs are one pixel
			// narrower or shorter, which keeps them within the bounds.
			if (topRight.Width > 1 && topRight.Height > 0)
			{
				path.AddArc(topRight.X, topRight.Y, topRight.Width - 1, topRight.Height, 270f, 90f);
			}
			path.AddLine(topRight.Right, topRight.Y + (topRight.Height / 2), bottomRight.Right, bottomRight.Bottom - (bottomRight.Height / 2));
			if (bottomRight.Width > 1 && bottomRight.Height > 1)
			{
				path.AddArc(bottomRight.X, bottomRight.Y, bottomRight.Width - 1, bottomRight.Height - 1, 0f, 90f);
			}
			path.AddLine(bottomRight.Right - (bottomRight.Width / 2), bottomRight.Bottom, bottomLeft.X + (bottomLeft.Width / 2), bottomLeft.Bottom);
			if (bottomLeft.Width > 0 && bottomLeft.Height > 1)
			{
				path.AddArc(bottomLeft.X, bottomLeft.Y, bottomLeft.Width, bottomLeft.Height - 1, 90f, 90f);
			}
			path.AddLine(bottomLeft.X, bottomLeft.Bottom - (bottomLeft.Height / 2), topLeft.X, topLeft.Y + (topLeft.Height / 2));
			if (topLeft.Width > 0 && topLeft.Height > 0)
			{
				path.AddArc(topLeft.X, topLeft.Y, topLeft.Width, topLeft.Height, 180f, 90f);
			}
		}

		private Rectangle GetCornerRect(Rectangle bounds, int radiusX, int radiusY)
		{
			bounds.Width = Math.Max(0, Math.Min(bounds.Width / 2, 2 * radiusX));
			bounds.Height = Math.Max(0, Math.Min(bounds.Height / 2, 2 * radiusY));
			return bounds;
		}

		/// <summary>
		/// Strikeout wins over NoStrikeout, and Underline over NoUnderline, when both are set. The
		/// ref font is replaced, and true returned, only when the style really changes.
		/// </summary>
		private static bool ApplyFontFlags(ref Font textFont, FontFlags flags)
		{
			FontStyle style = textFont.Style;
			if ((flags & FontFlags.Strikeout) == FontFlags.Strikeout)
			{
				style |= FontStyle.Strikeout;
			}
			else
			{
				if ((flags & FontFlags.NoStrikeout) == FontFlags.NoStrikeout)
				{
					style &= ~(FontStyle.Strikeout);
				}
			}
			if ((flags & FontFlags.Underline) == FontFlags.Underline)
			{
				style |= FontStyle.Underline;
			}
			else
			{
				if ((flags & FontFlags.NoUnderline) == FontFlags.NoUnderline)
				{
					style &= ~(FontStyle.Underline);
				}
			}
			if (style != textFont.Style)
			{
				textFont = new Font(textFont, style);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Translates the TextFormatFlags mask into a StringFormat for rotated text. It starts from
		/// GenericTypographic, drops LineLimit, and drops NoClip unless NoClipping is set, so
		/// clipping matches the Clipping property.
		/// </summary>
		private StringFormat CreateStringFormat()
		{
			StringFormat format = new StringFormat(StringFormat.GenericTypographic);
			format.FormatFlags &= ~(StringFormatFlags.LineLimit);
			TextFormatFlags flags = this.textFormat;
			if ((flags & TextFormatFlags.NoClipping) == TextFormatFlags.Default)
			{
				format.FormatFlags &= ~(StringFormatFlags.NoClip);
			}
			if (this.rightToLeft)
			{
				format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
				// With DirectionRightToLeft, Near is the right edge, so the Right bit becomes Near
				// and plain text becomes Far.
				if ((flags & TextFormatFlags.Right) != TextFormatFlags.Default)
				{
					format.Alignment = StringAlignment.Near;
				}
				else
				{
					if ((flags & TextFormatFlags.HorizontalCenter) != TextFormatFlags.Default)
					{
						format.Alignment = StringAlignment.Center;
					}
					else
					{
						format.Alignment = StringAlignment.Far;
					}
				}
			}
			else
			{
				if ((flags & TextFormatFlags.Right) != TextFormatFlags.Default)
				{
					format.Alignment = StringAlignment.Far;
				}
				else
				{
					if ((flags & TextFormatFlags.HorizontalCenter) != TextFormatFlags.Default)
					{
						format.Alignment = StringAlignment.Center;
					}
				}
			}
			if (!this.wordWrap)
			{
				format.FormatFlags |= StringFormatFlags.NoWrap;
			}
			format.Trimming = this.trimming;
			if ((flags & TextFormatFlags.VerticalCenter) != TextFormatFlags.Default)
			{
				format.LineAlignment = StringAlignment.Center;
			}
			else
			{
				if ((flags & TextFormatFlags.Bottom) != TextFormatFlags.Default)
				{
					format.LineAlignment = StringAlignment.Far;
				}
			}
			if ((flags & TextFormatFlags.NoPrefix) != TextFormatFlags.Default)
			{
				format.HotkeyPrefix = HotkeyPrefix.None;
			}
			else
			{
				if ((flags & TextFormatFlags.HidePrefix) != TextFormatFlags.Default)
				{
					format.HotkeyPrefix = HotkeyPrefix.Hide;
				}
				else
				{
					format.HotkeyPrefix = HotkeyPrefix.Show;
				}
			}
			if (this.textOrientation != TextOrientation.Horizontal)
			{
				// Vertical text is laid out top to bottom. The added right-to-left flag orders
				// lines from right to left, and VerticalUp then rotates the result.
				format.FormatFlags |= StringFormatFlags.DirectionRightToLeft | StringFormatFlags.DirectionVertical;
			}
			return format;
		}

		/// <summary>
		/// Walks the public instance properties by reflection and writes them through their
		/// setters. Values that implement ICloneable, such as fonts, brushes and images, are
		/// copied, while BoxStyle sub-styles and other values are shared. The internal RightToLeft
		/// isn't public, so it is not copied.
		/// </summary>
		private void CopyProperties(BoxStyle source, bool skipDefaults)
		{
			object[] noArguments = new object[0];
			foreach (PropertyInfo property in typeof(BoxStyle).GetProperties(BindingFlags.Instance | BindingFlags.Public))
			{
				if (property.Name != "Name" && BoxStyle.IsCopyable(property))
				{
					object propertyValue = property.GetValue(source, noArguments);
					if (skipDefaults)
					{
						object defaultValue = null;
						object[] defaultAttributes = property.GetCustomAttributes(typeof(DefaultValueAttribute), true);
						if (defaultAttributes.Length > 0)
						{
							defaultValue = (defaultAttributes[0] as DefaultValueAttribute).Value;
						}
						// A property without DefaultValueAttribute is compared with null, so in
						// skip mode a null value is never copied.
						if (object.Equals(defaultValue, propertyValue))
						{
							continue;
						}
					}
					if (property.PropertyType.IsClass && propertyValue != null)
					{
						ICloneable cloneable = propertyValue as ICloneable;
						if (cloneable != null)
						{
							propertyValue = cloneable.Clone();
						}
					}
					property.SetValue(this, propertyValue, noArguments);
				}
			}
		}

		/// <summary>
		/// A property qualifies only if it can be both read and written and isn't marked hidden
		/// from designer serialization.
		/// </summary>
		private static bool IsCopyable(PropertyInfo property)
		{
			if (!property.CanRead || !property.CanWrite)
			{
				return false;
			}
			else
			{
				object[] visibilityAttributes = property.GetCustomAttributes(typeof(DesignerSerializationVisibilityAttribute), true);
				if (visibilityAttributes.Length > 0 && (visibilityAttributes[0] as DesignerSerializationVisibilityAttribute).Visibility == DesignerSerializationVisibility.Hidden)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// When the data is at least 80 bytes and starts with a particular two-byte header, the
		/// image is taken to begin at a later offset. That offset is either a fixed position or the
		/// result of a scan for a two-byte marker, starting from a position computed from two
		/// header bytes. If the marker is never found, null is returned, and any decoding failure
		/// also returns null.
		/// </summary>
		private static Image LoadImageFromBytes(byte[] data)
		{
			int offset = 0;
			if (data.Length >= 80 && data[0] == 21 && data[1] == 28)
			{
				offset = 78;
				if (data[offset] != 66 || data[offset + 1] != 77)
				{
					offset = data[2] + data[14];
					while (offset < data.Length - 1)
					{
						if (data[offset] == 66 && data[offset + 1] == 77)
						{
							break;
						}
						offset++;
					}
				}
				if (offset >= data.Length - 1 || data[offset] != 66 || data[offset + 1] != 77)
				{
					return null;
				}
			}
			Image image = null;
			try
			{
				MemoryStream stream = new MemoryStream(data, offset, data.Length - offset);
				using (Image decoded = Image.FromStream(stream))
				{
					// Image.FromStream needs its stream for the image's lifetime, so the decoded
					// image is copied into a new Bitmap, which lets the stream be released.
					image = new Bitmap(decoded);
				}
				stream.Dispose();
			}
			catch
			{
			}
			return image;
		}

		private static Rectangle AlignRect(Rectangle container, Rectangle item, ImageAlignment placement)
		{
			// Extra space is shared out with integer division. For example, a container 100 wide
			// holding an item 40 wide shifts the item 30 for a centred placement. An item larger
			// than the container gets negative offsets, and TopLeft or any other value leaves the
			// item at the container origin.
			int extraWidth = container.Width - item.Width;
			int extraHeight = container.Height - item.Height;
			switch (placement)
			{
				case ImageAlignment.TopRight:
				{
					item.Offset(extraWidth, 0);
					break;
				}
				case ImageAlignment.TopCenter:
				{
					item.Offset(extraWidth / 2, 0);
					break;
				}
				case ImageAlignment.MiddleLeft:
				{
					item.Offset(0, extraHeight / 2);
					break;
				}
				case ImageAlignment.MiddleRight:
				{
					item.Offset(extraWidth, extraHeight / 2);
					break;
				}
				case ImageAlignment.MiddleCenter:
				{
					item.Offset(extraWidth / 2, extraHeight / 2);
					break;
				}
				case ImageAlignment.BottomLeft:
				{
					item.Offset(0, extraHeight);
					break;
				}
				case ImageAlignment.BottomRight:
				{
					item.Offset(extraWidth, extraHeight);
					break;
				}
				case ImageAlignment.BottomCenter:
				{
					item.Offset(extraWidth / 2, extraHeight);
					break;
				}
			}
			return item;
		}

		/// <summary>
		/// Draws the image in slices. Edge thickness is a third of the smaller of the image and
		/// bounds dimension, at least 1. Corners are copied at source size, edges are stretched
		/// along their length and the centre both ways. For example, a 30×30 image in 200×60 bounds
		/// gets 10×10 corners and a top strip 180×10 drawn from a 10×10 source.
		/// </summary>
		private static void DrawStretchedImage(Graphics graphics, Image image, Rectangle bounds, ImageScaling layout, int imageWidth, int imageHeight, bool disabled)
		{
			Size edge = new Size(Math.Max(1, Math.Min(imageWidth / 3, bounds.Width / 3)), Math.Max(1, Math.Min(imageHeight / 3, bounds.Height / 3)));
			Rectangle sourceRect;
			Rectangle targetRect;
			switch (layout)
			{
				case ImageScaling.TileStretchHorizontal:
				{
					// With the height zeroed, no corners or top and bottom strips are drawn. Only
					// fixed-width left and right columns, stretched to full height, and the centre
					// remain; TileStretchVertical does the same with rows.
					edge.Height = 0;
					break;
				}
				case ImageScaling.TileStretchVertical:
				{
					edge.Width = 0;
					break;
				}
			}
			if (edge.Height > 0 && edge.Width > 0)
			{
				targetRect = new Rectangle(bounds.Location, edge);
				sourceRect = new Rectangle(Point.Empty, edge);
				if (disabled)
				{
					graphics.DrawImage(image, targetRect, sourceRect.X, sourceRect.Y, sourceRect.Width, sourceRect.Height, GraphicsUnit.Pixel, BoxStyle.DisabledImageAttributes);
				}
				else
				{
					graphics.DrawImage(image, targetRect, sourceRect, GraphicsUnit.Pixel);
				}
				targetRect.X = bounds.Right - edge.Width;
				sourceRect.X = imageWidth - edge.Width;
				if (disabled)
				{
					graphics.DrawImage(image, targetRect, sourceRect.X, sourceRect.Y, sourceRect.Width, sourceRect.Height, GraphicsUnit.Pixel, BoxStyle.DisabledImageAttributes);
				}
				else
				{
					graphics.DrawImage(image, targetRect, sourceRect, GraphicsUnit.Pixel);
				}
				targetRect = new Rectangle(new Point(bounds.X, bounds.Bottom - edge.Height), edge);
				sourceRect = new Rectangle(new Point(0, imageHeight - edge.Height), edge);
				if (disabled)
				{
					graphics.DrawImage(image, targetRect, sourceRect.X, sourceRect.Y, sourceRect.Width, sourceRect.Height, GraphicsUnit.Pixel, BoxStyle.DisabledImageAttributes);
				}
				else
				{
					graphics.DrawImage(image, targetRect, sourceRect, GraphicsUnit.Pixel);
				}
				targetRect.X = bounds.Right - edge.Width;
				sourceRect.X = imageWidth - edge.Width;
				if (disabled)
				{
					graphics.DrawImage(image, targetRect, sourceRect.X, sourceRect.Y, sourceRect.Width, sourceRect.Height, GraphicsUnit.Pixel, BoxStyle.DisabledImageAttributes);
				}
				else
				{
					graphics.DrawImage(image, targetRect, sourceRect, GraphicsUnit.Pixel);
				}
			}
			if (edge.Height > 0)
			{
				targetRect = new Rectangle(bounds.X + edge.Width, bounds.Y, bounds.Width - (2 * edge.Width), edge.Height);
				sourceRect = new Rectangle(edge.Width, 0, imageWidth - (2 * edge.Width), edge.Height);
				if (disabled)
				{
					graphics.DrawImage(image, targetRect, sourceRect.X, sourceRect.Y, sourceRect.Width, sourceRect.Height, GraphicsUnit.Pixel, BoxStyle.DisabledImageAttributes);
				}
				else
				{
					graphics.DrawImage(image, targetRect, sourceRect, GraphicsUnit.Pixel);
				}
				targetRect.Y = bounds.Bottom - edge.Height;
				sourceRect.Y = imageHeight - edge.Height;
				if (disabled)
				{
					graphics.DrawImage(image, targetRect, sourceRect.X, sourceRect.Y, sourceRect.Width, sourceRect.Height, GraphicsUnit.Pixel, BoxStyle.DisabledImageAttributes);
				}
				else
				{
					graphics.DrawImage(image, targetRect, sourceRect, GraphicsUnit.Pixel);
				}
			}
			if (edge.Width > 0)
			{
				targetRect = new Rectangle(bounds.X, bounds.Y + edge.Height, edge.Width, bounds.Height - (2 * edge.Height));
				sourceRect = new Rectangle(0, edge.Height, edge.Width, imageHeight - (2 * edge.Height));
				if (disabled)
				{
					graphics.DrawImage(image, targetRect, sourceRect.X, sourceRect.Y, sourceRect.Width, sourceRect.Height, GraphicsUnit.Pixel, BoxStyle.DisabledImageAttributes);
				}
				else
				{
					graphics.DrawImage(image, targetRect, sourceRect, GraphicsUnit.Pixel);
				}
				targetRect.X = bounds.Right - edge.Width;
				sourceRect.X = imageWidth - edge.Width;
				if (disabled)
				{
					graphics.DrawImage(image, targetRect, sourceRect.X, sourceRect.Y, sourceRect.Width, sourceRect.Height, GraphicsUnit.Pixel, BoxStyle.DisabledImageAttributes);
				}
				else
				{
					graphics.DrawImage(image, targetRect, sourceRect, GraphicsUnit.Pixel);
				}
			}
			targetRect = new Rectangle(bounds.X + edge.Width, bounds.Y + edge.Height, bounds.Width - (2 * edge.Width), bounds.Height - (2 * edge.Height));
			sourceRect = new Rectangle(edge.Width, edge.Height, imageWidth - (2 * edge.Width), imageHeight - (2 * edge.Height));
			if (disabled)
			{
				graphics.DrawImage(image, targetRect, sourceRect.X, sourceRect.Y, sourceRect.Width, sourceRect.Height, GraphicsUnit.Pixel, BoxStyle.DisabledImageAttributes);
			}
			else
			{
				graphics.DrawImage(image, targetRect, sourceRect, GraphicsUnit.Pixel);
			}
		}

		/// <summary>
		/// Null and non-solid brushes report Transparent.
		/// </summary>
		internal static Color GetBrushColor(Brush brush)
		{
			if (brush is SolidBrush)
			{
				return (brush as SolidBrush).Color;
			}
			return Color.Transparent;
		}

		internal static Brush CreateBrush(Color color)
		{
			// Color equality also compares the known-colour identity, so only Color.Transparent
			// itself yields null; any other zero-alpha colour still gets a SolidBrush.
			if (!Color.Transparent.Equals(color))
			{
				return new SolidBrush(color);
			}
			return null;
		}
	}
}
