using System.Collections.Generic;
using System.Drawing;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// The styles of one built-in visual style (every style but Custom): box styles by name and the
	/// images of <see cref="VisualStyleImages"/>. One instance per visual style, built on first use.
	/// </summary>
	internal class CoreStyleContext
	{
		internal static readonly Color DefaultBorderColor = Color.FromArgb(171, 186, 208);
		internal static readonly Color DefaultErrorFrameColor = Color.Red;

		private static readonly Dictionary<VisualStyle, CoreStyleContext> _instances = new Dictionary<VisualStyle, CoreStyleContext>();

		private readonly VisualStyle _visualStyle;
		private readonly VisualStyleImages _images;

		private CoreStyleContext(VisualStyle visualStyle)
		{
			_visualStyle = visualStyle;
			_images = VisualStyleImages.GetInstance(visualStyle);
		}

		/// <summary>The styles of a visual style (built once).</summary>
		internal static CoreStyleContext FromVisualStyle(VisualStyle visualStyle)
		{
			CoreStyleContext context;
			if (!_instances.TryGetValue(visualStyle, out context))
			{
				context = new CoreStyleContext(visualStyle);
				_instances.Add(visualStyle, context);
			}
			return context;
		}

		/// <summary>Makes sure the styles of a visual style are built.</summary>
		internal static CoreStyleContext Initialize(VisualStyle visualStyle)
		{
			return FromVisualStyle(visualStyle);
		}

		internal VisualStyle VisualStyle
		{
			get { return _visualStyle; }
		}

		internal VisualStyleImages Images
		{
			get { return _images; }
		}
	}
}
