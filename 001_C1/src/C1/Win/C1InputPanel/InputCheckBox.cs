/*
 * Implements a check box on an input panel whose state is held in a CheckBoxLayout element; its
 * properties forward to that element through XInputCheckBox. Load and Save persist a "checkBox"
 * XML element, and attributes at their defaults are left out on save and restored on load. Unlike
 * InputButton, this component takes part in data binding. BoundValue maps the check state to true,
 * false or DBNull and converts incoming values back to a state. RaiseCheckedChanged first fires
 * CheckedChanged and then the base BoundValueChanged.
 */
using System;
using System.Drawing.Design;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1InputPanel.Localization;

namespace C1.Win.C1InputPanel
{
	[DefaultEvent("CheckedChanged")]
	public class InputCheckBox : InputComponent, IChangeNotifier
	{
		#region Ctor

		public InputCheckBox()
		{
		}

		#endregion
		#region Create element

		internal override void CreateElement()
		{
			this.XInputElement = new CheckBoxLayout( this );
		}

		#endregion
		#region Initialize new item

		internal override void InitializeNewItem(InputComponentCollection collection)
		{
			this.Text = Localization.Strings.Misc.CheckBox;
		}

		#endregion
		#region Load/save

		internal override void Load( XmlNode node )
		{
			// Uses PanelFlags.None, the same flags Save passes to WriteAttributes.
			this.ReadAttributes( node, PanelFlags.None );
			this.ThreeState = InputUtil.Read( node, "threeState", false );

			// A missing attribute means Unchecked, which Save leaves out. An unknown state name
			// makes Enum.Parse throw ArgumentException.
			string val = InputUtil.Read( node, "checkState", string.Empty );
			if ( val.Length > 0 )
			{
				this.CheckState = (System.Windows.Forms.CheckState)Enum.Parse( typeof( System.Windows.Forms.CheckState ), val );
			}
			else
			{
				this.CheckState = System.Windows.Forms.CheckState.Unchecked;
			}
			this.AutoEllipsis = InputUtil.Read( node, "autoEllipsis", true ); 

			// A missing checkAlign attribute means Left, the default that Save leaves out.
			val = InputUtil.Read( node, "checkAlign", string.Empty );
			if ( val.Length > 0 )
			{
				this.CheckAlign = (HorizontalAlignment)Enum.Parse( typeof( HorizontalAlignment ), val);
			}
			else
			{
				this.CheckAlign = System.Windows.Forms.HorizontalAlignment.Left;
			}
		}

		internal override void Save( XmlWriter writer )
		{
			writer.WriteStartElement( "checkBox" );
			this.WriteAttributes( writer, PanelFlags.None );
			
			InputUtil.Write( writer, "threeState", this.ThreeState, false );
			if ( this.CheckState != System.Windows.Forms.CheckState.Unchecked )
			{
				writer.WriteAttributeString( "checkState", this.CheckState.ToString() );
			}
			InputUtil.Write( writer, "autoEllipsis", this.AutoEllipsis, true ); 
			if ( this.CheckAlign != System.Windows.Forms.HorizontalAlignment.Left )
			{
				writer.WriteAttributeString( "checkAlign", this.CheckAlign.ToString() );
			}

			writer.WriteEndElement();
		}

		#endregion

		#region Properties

		#region C1 properties

		#region Behavior
		[
		C1Category("Behavior"),
		C1Description("InputCheckBox.ThreeState", "Indicates whether the InputCheckBox allows three check states rather than two.")
		]
		[DefaultValue( false )]
		public bool ThreeState
		{
			get
			{
				return this.XInputCheckBox.TriState;
			}
			set
			{
				this.XInputCheckBox.TriState = value;
			}
		}

		/// <summary>
		/// Checked is hidden from designer serialization, so CheckState is the value that gets
		/// persisted.
		/// </summary>
		[C1Category("Appearance"),
		C1Description("InputCheckBox.Checked", "Indicates whether the component is in the checked state."),
		RefreshProperties( RefreshProperties.Repaint )
		]
		[Bindable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue( false )]
		public bool Checked
		{
			get
			{
				return this.XInputCheckBox.Checked;
			}
			set
			{
				this.XInputCheckBox.Checked = value;
			}
		}

		[C1Category("Appearance"),
		C1Description("InputCheckBox.CheckState", "Specifies the state of the component."),
		RefreshProperties( RefreshProperties.Repaint )
		]
		[Bindable(true)]
		[DefaultValue( CheckState.Unchecked )]
		public System.Windows.Forms.CheckState CheckState
		{
			get
			{
				return this.XInputCheckBox.IsEnabled;
			}
			set
			{
				this.XInputCheckBox.CheckValue = value;
			}
		}

		[DefaultValue( System.Windows.Forms.HorizontalAlignment.Left )]
		[C1Category("Appearance"),
		C1Description("InputCheckBox.CheckAlign", "Specifies where the checkbox should be placed within the component."),
		Localizable( true )	]
		public HorizontalAlignment CheckAlign
		{
			get
			{
				return this.XInputCheckBox.Alignment;
			}
			set
			{
				this.XInputCheckBox.Alignment = value;
			}
		}
		
		[Editor( "System.ComponentModel.Design.MultilineStringEditor, System.Design", typeof( UITypeEditor ) )]
		public override string Text
		{
			get
			{
				return this.XInputCheckBox.Text;
			}
			set
			{
				// A null value is stored as an empty string, and TextChanged is raised only when
				// the text really changes.
				if ( value == null )
				{
					value = string.Empty;
				}
				if ( this.Text != value )
				{
					this.XInputCheckBox.Text = value;
					this.RaiseTextChanged();
				}
			}
		}
		[DefaultValue( true )]
		[C1Category("Behavior"),
		C1Description( "InputCheckBox.AutoEllipsis", "Enables the automatic handling of text that extends beyond the width of the component." )]
		public bool AutoEllipsis
		{
			get
			{
				return this.XInputCheckBox.IsAutoEllipsis();
			}
			set
			{
				// The panel is repainted only on a change and only when one is attached.
				if ( this.AutoEllipsis != value )
				{
					this.XInputCheckBox.SetAutoEllipsis( value ); 
					C1InputPanel panel = this.InputPanel;
					if ( panel != null )
					{
						panel.Invalidate();
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Maps Checked to true, Unchecked to false and any other state (Indeterminate) to
		/// DBNull.Value.
		/// </summary>
		public override object BoundValue
		{
			get
			{
				switch ( this.CheckState )
				{
					case System.Windows.Forms.CheckState.Checked: return true;
					case System.Windows.Forms.CheckState.Unchecked: return false;
					default: return DBNull.Value;
				}
			}
			set
			{
				// Null is treated as DBNull and so becomes Indeterminate. Nothing happens when the
				// value equals the current bound value under object.Equals; for example, a boxed
				// true while checked is ignored. An IConvertible value goes through ToBoolean: an
				// int 1 while unchecked sets Checked to true and an int 0 gives false, while a
				// string such as "yes" makes ToBoolean throw FormatException.
				if ( value == null)
				{
					value = System.DBNull.Value;
				}
				if ( !object.Equals( this.BoundValue, value ) )
				{
					if (value is bool)
					{
						this.Checked = (bool)value;
					}
					else if (value is System.DBNull)
					{
						this.CheckState = System.Windows.Forms.CheckState.Indeterminate;
					}
					else if (value is IConvertible)
					{
						this.Checked = ((IConvertible)value).ToBoolean(System.Globalization.CultureInfo.CurrentCulture);
					}
					else
					{
						this.CheckState = System.Windows.Forms.CheckState.Indeterminate;
					}
				}
			}
		}

		#endregion

		#endregion
		#region Events

		#region CheckedChanged

		[
		C1Category("Action"),
		C1Description("InputCheckBox.CheckedChanged", "Fires when the value of the Checked property changes.")
		]
		public event EventHandler CheckedChanged;

		protected virtual void OnCheckedChanged(EventArgs e)
		{
			EventHandler eh = this.CheckedChanged;
			if (eh != null)
				eh(this, e);
		}

		/// <summary>
		/// Skipped once the component is disposed. Otherwise it calls NativeMethods.ReleaseCapture,
		/// then raises CheckedChanged, then the base BoundValueChanged, so binding sees the change
		/// only after CheckedChanged handlers have run.
		/// </summary>
		internal void RaiseCheckedChanged(EventArgs e)
		{
			if ( !this.IsDisposed )
			{
				NativeMethods.ReleaseCapture();
				this.OnCheckedChanged( e );
				base.RaiseBoundValueChanged( e );
			}
		}

		#endregion

		#region Hidden members
		/// <summary>
		/// These redeclarations hide the inherited events from the property grid and IntelliSense.
		/// </summary>
		[
		Browsable( false ),
		EditorBrowsable( EditorBrowsableState.Never )
		]
		public new event EventHandler DoubleClick;

		[
		Browsable( false ),
		EditorBrowsable( EditorBrowsableState.Never )
		]
		public new event EventHandler ChangeCommitted;

		[
		Browsable( false ),
		EditorBrowsable( EditorBrowsableState.Never )
		]
		public new event EventHandler ChangeCanceled;

		#endregion
		#endregion
		#region Overrides

		protected override Padding DefaultPadding
		{
			get
			{
				// Two pixels of padding on every side.
				return new Padding( 2 );
			}
		}

		internal override NewItemType GetItemType()
		{
			return NewItemType.InputCheckBox;
		}

		internal override bool SupportDoubleClick
		{
			get
			{
				return false;
			}
		}

		#endregion
		#region Impl

		internal CheckBoxLayout XInputCheckBox
		{
			// Throws InvalidCastException if XInputElement holds anything other than the
			// CheckBoxLayout set in CreateElement.
			get
			{
				return (CheckBoxLayout)this.XInputElement;
			}
		}

		#endregion
	}
}
