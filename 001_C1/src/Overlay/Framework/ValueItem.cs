using System;

namespace Overlay.Framework
{
	/// <summary>
	/// Element that holds a single value.
	/// </summary>
	internal class ValueItem : ValueElement
	{
		#region Fields

		protected object _value;

		#endregion

		#region Constructors
    
		/// <summary>
		/// Initializes a new instance of the <see cref="ValueItem"/> class.
		/// </summary>
		public ValueItem(BoxStyle style, object value)
		{
			this.SetStyle(style);
			this.Value = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ValueItem"/> class.
		/// </summary>
		public ValueItem(object value) : this(null, value)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ValueItem"/> class.
		/// </summary>
		public ValueItem() : this(null, null)
		{
		}
        
		#endregion
        
		#region Object Model
    
		/// <summary>
		/// Gets or sets the value of the element.
		/// </summary>
		public object Value
		{
			get { return _value; }
			set
			{
				if(_value != value)
				{
					_value = value;

					if(this.HasSizeFlags())
						this.InvalidateLayout();
					else
						this.Invalidate(); 
				}
			}
		}

		#endregion
        
		#region Overrides

		public override Object GetValue()
		{
			return this.Value;
		}
		#endregion
	}
}
