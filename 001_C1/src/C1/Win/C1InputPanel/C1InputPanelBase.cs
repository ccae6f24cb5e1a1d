using System.ComponentModel;
using Overlay.Framework;
using System.Drawing;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// Represents the base class for the <see cref="C1InputPanel"/> control.
	/// All visual frameworks must inherit from this class.
	/// </summary>
	[ToolboxItem(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class C1InputPanelBase : XView
	{
        /// <summary>
        /// Gets or sets the location of the upper-left corner of the area that is used for scrolling.
        /// </summary>
        /// <remarks>No longer supported. The set operation has no effect.</remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Point ScrollPosition
        {
            get 
            {
                return base.ScrollPosition;
            }
            set 
            {                
            }
        }
	}
}
