/*
 * Presents a bound record navigator as an input component. Nearly every public property forwards
 * to a NavigatorPanel kept in XInputElement, which CreateElement creates, while the data link
 * stays here as a CurrencyManager. That manager is taken from the input panel's BindingContext for
 * the bound source and member. DataSource, DataMember, SetDataBinding, binding-context changes and
 * data-source swaps all end in EnsureCurrencyManager, which moves the event hooks and refreshes
 * the panel's buttons, position text and count label. A button press goes through
 * PerformButtonClick, then validation of the top-level container, then OnButtonClick:
 * BeforeButtonClick is raised, the built-in action runs unless the press was handled, and
 * ButtonClick is raised.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

using C1.Win.C1InputPanel.Localization;
using System.Windows.Forms.Design;

namespace C1.Win.C1InputPanel
{
	#region InputDataNavigator
	/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="InputDataNavigator"]/*'/>
	[DefaultEvent("ButtonClick")]
	public partial class InputDataNavigator : InputComponent
	{
		// Properties

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="Enabled_0"]/*'/>
		public override bool Enabled
		{
			// The enabled state lives in the panel rather than in the base component, so reads and
			// writes both go to the panel.
			get { return XInputDataNavigator.Enabled; }
			set
			{
				NavigatorPanel xc = XInputDataNavigator;
				// The panel is redrawn only when the value actually changes, so setting the same
				// value again costs nothing.
				if (xc.Enabled != value)
				{
					xc.Enabled = value;
					xc.RefreshPanel();
				}
			}
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="DataSource"]/*'/>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		C1Description("InputDataNavigator.DataSource", "The data source object for this InputDataNavigator.")
		]
		public override object DataSource
		{
			get { return boundDataSource; }
			set
			{
				// Only a different object triggers a rebind. If a source was already bound, the
				// member is cleared first, because a member name belongs to the old source: source
				// A with member "Orders" replaced by source B binds B with "". On the first
				// assignment the member set earlier is kept, so DataMember may be assigned before
				// DataSource.
				if (boundDataSource != value)
				{
					if (boundDataSource != null) boundDataField = string.Empty;
					SetDataBinding(value, boundDataField);
				}
			}
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="DataMember"]/*'/>
		[
		C1Category("Data"),
		Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", typeof(UITypeEditor)),
		C1Description("InputDataNavigator.DataMember", "The specific list in a DataSource object that the InputDataNavigator navigates."),
		DefaultValue("")
		]
		public string DataMember
		{
			get { return boundDataField; }
			set
			{
				// Null is normalised to empty, so comparisons and the binding lookup always
				// receive a string.
				if (value == null) value = string.Empty;
				if (boundDataField != value)
				{
					// With no source there is nothing to bind, so the member is only stored; a
					// later DataSource or SetDataBinding picks it up.
					if (boundDataSource != null)
						SetDataBinding(boundDataSource, value);
					else
						boundDataField = value;
				}
			}
		}

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="Position"]/*'/>
		[
		Bindable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public int Position
		{
			get
			{
				// -1 means there is no live currency manager, which happens when unbound, in
				// design mode or while the panel initializes; in that state setting Position is
				// silently ignored.
				if (myCurrencyManager == null) return -1;
				return myCurrencyManager.Position;
			}
			set
			{
				if (myCurrencyManager != null) myCurrencyManager.Position = value;
			}
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="CurrencyManager"]/*'/>
		[
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public CurrencyManager CurrencyManager
		{
			// Null exactly when Position reads -1, so callers must check it before use.
			get { return myCurrencyManager; }
		}

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="NavigatorItems"]/*'/>
		[
		DefaultValue(InputNavigatorItems.All),
		Editor("C1.Win.C1InputPanel.Design.FlagsUITypeEditor, C1.Win.C1InputPanel.4.Design, Version=4.0.20152.74", typeof(UITypeEditor)),
		C1Category("Appearance"),
		C1Description("InputDataNavigator.NavigatorItems", "Indicates which items should appear on the InputDataNavigator.")
		]
		public InputNavigatorItems NavigatorItems
		{
			// Visible items are stored by the panel; this property, the Show*Button flags and the
			// image and alignment settings below are plain forwards with no checks of their own.
			get { return XInputDataNavigator.GetVisibleItems(); }
			set { XInputDataNavigator.VisibleItems = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ShowEditButton"]/*'/>
		[
		DefaultValue(false),
		C1Category("Appearance"),
		C1Description("InputDataNavigator.ShowEditButton", "Indicates whether the 'Edit' button should appear on the InputDataNavigator.")
		]
		public bool ShowEditButton
		{
			get { return XInputDataNavigator.GetEditEnabled(); }
			set { XInputDataNavigator.EditEnabled = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ShowSaveButton"]/*'/>
		[
		DefaultValue(false),
		C1Category("Appearance"),
		C1Description("InputDataNavigator.ShowSaveButton", "Indicates whether the 'Save Data' button should appear on the InputDataNavigator.")
		]
		public bool ShowSaveButton
		{
			get { return XInputDataNavigator.GetSaveEnabled(); }
			set { XInputDataNavigator.SaveEnabled = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ShowReloadButton"]/*'/>
		[
		DefaultValue(false),
		C1Category("Appearance"),
		C1Description("InputDataNavigator.ShowReloadButton", "Indicates whether the 'Reload Data' button should appear on the InputDataNavigator.")
		]
		public bool ShowReloadButton
		{
			get { return XInputDataNavigator.GetReloadEnabled(); }
			set { XInputDataNavigator.ReloadEnabled = value; }
		}

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ImageSize"]/*'/>
		[
		Localizable(true),
		DefaultValue(typeof(Size), "-1, -1"),
		C1Category("Appearance"),
		C1Description("InputDataNavigator.ImageSize", "The size of the images that will be displayed on the buttons.")
		]
		public Size ImageSize
		{
			get { return XInputDataNavigator.ImageSize; }
			set { XInputDataNavigator.ImageSize = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ImageAlign"]/*'/>
		[
		DefaultValue(InputImageAlignment.MiddleCenter),
		Localizable(true),
		C1Category("Appearance"),
		C1Description("InputDataNavigator.ImageAlign", "The alignment of the image within the bounds specified by the ImageSize property.")
		]
		public InputImageAlignment ImageAlign
		{
			get { return XInputDataNavigator.ImageAlignment; }
			set { XInputDataNavigator.ImageAlignment = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ImageScaling"]/*'/>
		[
		DefaultValue(InputImageScaling.Scale),
		Localizable(true),
		C1Category("Appearance"),
		C1Description("InputDataNavigator.ImageScaling", "Specifies how the image will be scaled to fit within 'ImageSize'.")
		]
		public InputImageScaling ImageScaling
		{
			get { return XInputDataNavigator.ImageScaling; }
			set { XInputDataNavigator.ImageScaling = value; }
		}

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="PositionWidth"]/*'/>
		[
		DefaultValue(50),
		Localizable(true),
		C1Category("Appearance"),
		C1Description("InputDataNavigator.PositionWidth", "The width of the text box that displays the current position.")
		]
		public int PositionWidth
		{
			// The width is kept through the panel's CaretPosition members; its default of 50 is
			// the value CreateElement sets and the value Save omits.
			get { return XInputDataNavigator.CaretPosition; }
			set { XInputDataNavigator.CaretPosition = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="TextAlign"]/*'/>
		[
		DefaultValue(System.Windows.Forms.HorizontalAlignment.Left),
		Localizable(true),
		C1Category("Appearance"),
		C1Description("InputDataNavigator.TextAlign", "Gets or sets how text is aligned in the text box that displays the current position.")
		]
		public HorizontalAlignment TextAlign
		{
			get { return XInputDataNavigator.TextAlignment; }
			set { XInputDataNavigator.TextAlignment = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="CountLabelFormat"]/*'/>
		[
		Localizable(true),
		C1Category("Appearance"),
		C1Description("InputDataNavigator.CountLabelFormat", "A string displayed as the count label.")
		]
		public string CountLabelFormat
		{
			// Unlike most settings, the count format is kept in this class's own field; the
			// panel's count label is refreshed after every accepted change.
			get { return myCountLabelFormat; }
			set
			{
				if (myCountLabelFormat != value)
				{
					// The format must contain the {0} placeholder: "of {0}" is accepted, while
					// null or "records" throws ApplicationException and leaves the old format in
					// place. Assigning the current value again skips both the check and the
					// refresh.
					if (value == null || value.IndexOf("{0}") < 0) throw new ApplicationException(Strings.Misc.NoArgumentInCountLabel);
					myCountLabelFormat = value;
					XInputDataNavigator.UpdateCountLabel();
				}
			}
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ShouldSerializeCountLabelFormat"]/*'/>
		protected bool ShouldSerializeCountLabelFormat()
		{
			// Compared with the possibly localized default, so the designer and Save write the
			// format only when it has been changed.
			return !CountLabelFormat.Equals(DefaultCountLabelFormat);
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ResetCountLabelFormat"]/*'/>
		protected void ResetCountLabelFormat()
		{
			// Goes through the setter, so the default format itself must contain {0}, or this
			// reset throws.
			CountLabelFormat = DefaultCountLabelFormat;
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="DefaultCountLabelFormat"]/*'/>
		protected virtual string DefaultCountLabelFormat
		{
			get { return Strings.Misc.OfX; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="WrongPositionErrorText"]/*'/>
		[
		Localizable(true),
		C1Category("Localization"),
		C1Description("InputDataNavigator.WrongPositionErrorText", "Error message that appears if the specified position number is incorrect.")
		]
		public string WrongPositionErrorText
		{
			// Unlike CountLabelFormat, this text is held by the panel and read and written through
			// its CountLabelFormat accessor. A null value or one without {0} is dropped silently
			// instead of throwing, so the previous text stays.
			get { return XInputDataNavigator.CountLabelFormat; }
			set
			{
				if (value != null && value.IndexOf("{0}") >= 0)
					XInputDataNavigator.CountLabelFormat = value;
			}
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ShouldSerializeWrongPositionErrorText"]/*'/>
		protected bool ShouldSerializeWrongPositionErrorText()
		{
			// Save writes the text only when it differs from
			// InputPanelDefaults.IncorrectPositionText.
			return WrongPositionErrorText != InputPanelDefaults.IncorrectPositionText;
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ResetWrongPositionErrorText"]/*'/>
		protected void ResetWrongPositionErrorText()
		{
			WrongPositionErrorText = InputPanelDefaults.IncorrectPositionText;
		}

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ContextMenu"]/*'/>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public ContextMenu ContextMenu
		{
			// The context menu belongs to the position text box, not to the navigator itself; the
			// TextBox property exposes that same box.
			get { return XInputDataNavigator.PositionTextBox.ContextMenu; }
			set { XInputDataNavigator.PositionTextBox.ContextMenu = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="TextBox"]/*'/>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public TextBox TextBox
		{
			get { return XInputDataNavigator.PositionTextBox; }
		}

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="MoveFirstToolTip"]/*'/>
		[
		Localizable(true),
		DefaultValue(""),
		C1Category("ToolTips"),
		C1Description("InputDataNavigator.MoveFirstToolTip", "The ToolTip associated with the 'Move First' button.")
		]
		public string MoveFirstToolTip
		{
			// Each tooltip property reads and writes the button text the panel keeps for one
			// InputNavigatorButton. InitializeNewItem fills these with localized captions, so
			// DefaultValue("") describes an empty panel, not a freshly added item.
			get { return XInputDataNavigator.GetButtonText(InputNavigatorButton.MoveFirst); }
			set { XInputDataNavigator.SetButtonText(InputNavigatorButton.MoveFirst, value); }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="MovePreviousToolTip"]/*'/>
		[
		Localizable(true),
		DefaultValue(""),
		C1Category("ToolTips"),
		C1Description("InputDataNavigator.MovePreviousToolTip", "The ToolTip associated with the 'Move Previous' button.")
		]
		public string MovePreviousToolTip
		{
			get { return XInputDataNavigator.GetButtonText(InputNavigatorButton.MovePrevious); }
			set { XInputDataNavigator.SetButtonText(InputNavigatorButton.MovePrevious, value); }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="MoveNextToolTip"]/*'/>
		[
		Localizable(true),
		DefaultValue(""),
		C1Category("ToolTips"),
		C1Description("InputDataNavigator.MoveNextToolTip", "The ToolTip associated with the 'Move Next' button.")
		]
		public string MoveNextToolTip
		{
			get { return XInputDataNavigator.GetButtonText(InputNavigatorButton.MoveNext); }
			set { XInputDataNavigator.SetButtonText(InputNavigatorButton.MoveNext, value); }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="MoveLastToolTip"]/*'/>
		[
		Localizable(true),
		DefaultValue(""),
		C1Category("ToolTips"),
		C1Description("InputDataNavigator.MoveLastToolTip", "The ToolTip associated with the 'Move Last' button.")
		]
		public string MoveLastToolTip
		{
			get { return XInputDataNavigator.GetButtonText(InputNavigatorButton.MoveLast); }
			set { XInputDataNavigator.SetButtonText(InputNavigatorButton.MoveLast, value); }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="AddNewToolTip"]/*'/>
		[
		Localizable(true),
		DefaultValue(""),
		C1Category("ToolTips"),
		C1Description("InputDataNavigator.AddNewToolTip", "The ToolTip associated with the 'Add New' button.")
		]
		public string AddNewToolTip
		{
			get { return XInputDataNavigator.GetButtonText(InputNavigatorButton.AddNew); }
			set { XInputDataNavigator.SetButtonText(InputNavigatorButton.AddNew, value); }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="DeleteToolTip"]/*'/>
		[
		Localizable(true),
		DefaultValue(""),
		C1Category("ToolTips"),
		C1Description("InputDataNavigator.DeleteToolTip", "The ToolTip associated with the 'Delete' button.")
		]
		public string DeleteToolTip
		{
			get { return XInputDataNavigator.GetButtonText(InputNavigatorButton.Delete); }
			set { XInputDataNavigator.SetButtonText(InputNavigatorButton.Delete, value); }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="EditToolTip"]/*'/>
		[
		Localizable(true),
		DefaultValue(""),
		C1Category("ToolTips"),
		C1Description("InputDataNavigator.EditToolTip", "The ToolTip associated with the 'Edit' button.")
		]
		public string EditToolTip
		{
			get { return XInputDataNavigator.GetButtonText(InputNavigatorButton.Edit); }
			set { XInputDataNavigator.SetButtonText(InputNavigatorButton.Edit, value); }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ApplyToolTip"]/*'/>
		[
		Localizable(true),
		DefaultValue(""),
		C1Category("ToolTips"),
		C1Description("InputDataNavigator.ApplyToolTip", "The ToolTip associated with the 'Apply' button.")
		]
		public string ApplyToolTip
		{
			get { return XInputDataNavigator.GetButtonText(InputNavigatorButton.Apply); }
			set { XInputDataNavigator.SetButtonText(InputNavigatorButton.Apply, value); }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="CancelToolTip"]/*'/>
		[
		Localizable(true),
		DefaultValue(""),
		C1Category("ToolTips"),
		C1Description("InputDataNavigator.CancelToolTip", "The ToolTip associated with the 'Cancel' button.")
		]
		public string CancelToolTip
		{
			get { return XInputDataNavigator.GetButtonText(InputNavigatorButton.Cancel); }
			set { XInputDataNavigator.SetButtonText(InputNavigatorButton.Cancel, value); }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="SaveToolTip"]/*'/>
		[
		Localizable(true),
		DefaultValue(""),
		C1Category("ToolTips"),
		C1Description("InputDataNavigator.SaveToolTip", "The ToolTip associated with the 'Save Data' button.")
		]
		public string SaveToolTip
		{
			get { return XInputDataNavigator.GetButtonText(InputNavigatorButton.Save); }
			set { XInputDataNavigator.SetButtonText(InputNavigatorButton.Save, value); }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ReloadToolTip"]/*'/>
		[
		Localizable(true),
		DefaultValue(""),
		C1Category("ToolTips"),
		C1Description("InputDataNavigator.ReloadToolTip", "The ToolTip associated with the 'Reload Data' button.")
		]
		public string ReloadToolTip
		{
			get { return XInputDataNavigator.GetButtonText(InputNavigatorButton.Reload); }
			set { XInputDataNavigator.SetButtonText(InputNavigatorButton.Reload, value); }
		}

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="MoveFirstImage"]/*'/>
		[
		Bindable(true),
		DefaultValue(null),
		Localizable(true),
		C1Category("Images"),
		C1Description("InputDataNavigator.MoveFirstImage", "The image associated with the 'Move First' button.")
		]
		public Image MoveFirstImage
		{
			// Each image property forwards to a get/set pair of panel methods for one button;
			// InitializeNewItem supplies stock images and Load replaces them with what the XML
			// holds.
			get { return XInputDataNavigator.GetMoveFirstImage(); }
			set { XInputDataNavigator.MoveFirstImage = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="MovePreviousImage"]/*'/>
		[
		Bindable(true),
		DefaultValue(null),
		Localizable(true),
		C1Category("Images"),
		C1Description("InputDataNavigator.MovePreviousImage", "The image associated with the 'Move Previous' button.")
		]
		public Image MovePreviousImage
		{
			get { return XInputDataNavigator.GetMovePreviousImage(); }
			set { XInputDataNavigator.MovePreviousImage = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="MoveNextImage"]/*'/>
		[
		Bindable(true),
		DefaultValue(null),
		Localizable(true),
		C1Category("Images"),
		C1Description("InputDataNavigator.MoveNextImage", "The image associated with the 'Move Next' button.")
		]
		public Image MoveNextImage
		{
			get { return XInputDataNavigator.GetMoveNextImage(); }
			set { XInputDataNavigator.MoveNextImage = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="MoveLastImage"]/*'/>
		[
		Bindable(true),
		DefaultValue(null),
		Localizable(true),
		C1Category("Images"),
		C1Description("InputDataNavigator.MoveLastImage", "The image associated with the 'Move Last' button.")
		]
		public Image MoveLastImage
		{
			get { return XInputDataNavigator.GetMoveLastImage(); }
			set { XInputDataNavigator.MoveLastImage = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="AddNewImage"]/*'/>
		[
		Bindable(true),
		DefaultValue(null),
		Localizable(true),
		C1Category("Images"),
		C1Description("InputDataNavigator.AddNewImage", "The image associated with the 'Add New' button.")
		]
		public Image AddNewImage
		{
			get { return XInputDataNavigator.GetAddNewImage(); }
			set { XInputDataNavigator.AddNewImage = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="DeleteImage"]/*'/>
		[
		Bindable(true),
		DefaultValue(null),
		Localizable(true),
		C1Category("Images"),
		C1Description("InputDataNavigator.DeleteImage", "The image associated with the 'Delete' button.")
		]
		public Image DeleteImage
		{
			get { return XInputDataNavigator.GetDeleteImage(); }
			set { XInputDataNavigator.DeleteImage = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="EditImage"]/*'/>
		[
		Bindable(true),
		DefaultValue(null),
		Localizable(true),
		C1Category("Images"),
		C1Description("InputDataNavigator.EditImage", "The image associated with the 'Edit' button.")
		]
		public Image EditImage
		{
			get { return XInputDataNavigator.GetEditImage(); }
			set { XInputDataNavigator.EditImage = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ApplyImage"]/*'/>
		[
		Bindable(true),
		DefaultValue(null),
		Localizable(true),
		C1Category("Images"),
		C1Description("InputDataNavigator.ApplyImage", "The image associated with the 'Apply' button.")
		]
		public Image ApplyImage
		{
			get { return XInputDataNavigator.GetApplyImage(); }
			set { XInputDataNavigator.ApplyImage = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="CancelImage"]/*'/>
		[
		Bindable(true),
		DefaultValue(null),
		Localizable(true),
		C1Category("Images"),
		C1Description("InputDataNavigator.CancelImage", "The image associated with the 'Cancel' button.")
		]
		public Image CancelImage
		{
			get { return XInputDataNavigator.GetCancelImage(); }
			set { XInputDataNavigator.CancelImage = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="SaveImage"]/*'/>
		[
		Bindable(true),
		DefaultValue(null),
		Localizable(true),
		C1Category("Images"),
		C1Description("InputDataNavigator.SaveImage", "The image associated with the 'Save Data' button.")
		]
		public Image SaveImage
		{
			get { return XInputDataNavigator.GetSaveImage(); }
			set { XInputDataNavigator.SaveImage = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ReloadImage"]/*'/>
		[
		Bindable(true),
		DefaultValue(null),
		Localizable(true),
		C1Category("Images"),
		C1Description("InputDataNavigator.ReloadImage", "The image associated with the 'Reload Data' button.")
		]
		public Image ReloadImage
		{
			get { return XInputDataNavigator.GetReloadImage(); }
			set { XInputDataNavigator.ReloadImage = value; }
		}

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="MoveButtonPressDelay"]/*'/>
		[
		DefaultValue(500),
		C1Category("Behavior"),
		C1Description("InputDataNavigator.MoveButtonPressDelay", "The interval before the 'Move Previous' and 'Move Next' buttons start firing click events, in milliseconds.")
		]
		public int MoveButtonPressDelay
		{
			// The delay and the interval below are stored through the panel's ItemOffset and
			// ItemLimit members. Both are in milliseconds and govern repeated clicks while the
			// previous and next buttons are held down.
			get { return XInputDataNavigator.ItemOffset; }
			set { XInputDataNavigator.ItemOffset = value; }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="MoveButtonPressInterval"]/*'/>
		[
		DefaultValue(150),
		C1Category("Behavior"),
		C1Description("InputDataNavigator.MoveButtonPressInterval", "The interval between clicks when the 'Move Previous' and 'Move Next' buttons are kept pressed, in milliseconds.")
		]
		public int MoveButtonPressInterval
		{
			get { return XInputDataNavigator.ItemLimit; }
			set { XInputDataNavigator.ItemLimit = value; }
		}

		// Hide these props in the property window
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="Text_0"]/*'/>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Bindable(false),
		Localizable(false),
		Browsable(false)
		]
		public override string Text
		{
			// Text, BoundValue, DataField and DisableOnNoData are hidden from designers and code
			// completion, and their setters discard the value, so the behaviour of a bound input
			// field never applies to the navigator.
			get { return base.Text; }
			set { }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="BoundValue"]/*'/>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Bindable(false),
		Browsable(false)
		]
		public override object BoundValue
		{
			get { return base.BoundValue; }
			set { }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="DataField"]/*'/>
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)
		]
		public override string DataField
		{
			get { return base.DataField; }
			set { }
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="DisableOnNoData"]/*'/>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)
		]
		public override bool DisableOnNoData
		{
			get { return base.DisableOnNoData; }
			set { }
		}

		// Events

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ConfirmDelete_0"]/*'/>
		[C1Category("Behavior"), C1Description("InputDataNavigator.ConfirmDelete", "Occurs before deleting a row. Allows to ask the user and cancel deleting if necessary.")]
		public event CancelEventHandler ConfirmDelete;
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="OnConfirmDelete"]/*'/>
		protected virtual void OnConfirmDelete(CancelEventArgs e)
		{
			// The args object is shared, so a handler that sets Cancel is seen by whoever called
			// RaiseConfirmDelete.
			if (ConfirmDelete != null) ConfirmDelete(this, e);
		}
		/// <summary>
		/// The internal Raise methods are how code outside this class fires these events; each does
		/// nothing once the component is disposed, so late callbacks during teardown raise no
		/// events.
		/// </summary>
		internal void RaiseConfirmDelete(CancelEventArgs e) { if (!IsDisposed) OnConfirmDelete(e); }

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="Editing_0"]/*'/>
		[C1Category("Action"), C1Description("InputDataNavigator.Editing", "Occurs when the 'Edit' button has been clicked.")]
		public event InputNavigatorEditingEventHandler Editing;
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="OnEditing"]/*'/>
		protected virtual void OnEditing(InputNavigatorEditingEventArgs e)
		{
			if (Editing != null) Editing(this, e);
		}
		/// <summary>
		/// The Editing args carry the record position supplied by the caller.
		/// </summary>
		internal void RaiseEditing(int position) { if (!IsDisposed) OnEditing(new InputNavigatorEditingEventArgs(position)); }

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="SaveData_0"]/*'/>
		[C1Category("Action"), C1Description("InputDataNavigator.SaveData", "Occurs when the 'Save Data' button has been clicked.")]
		public event EventHandler SaveData;
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="OnSaveData"]/*'/>
		protected virtual void OnSaveData(EventArgs e)
		{
			if (SaveData != null) SaveData(this, e);
		}
		internal void RaiseSaveData() { if (!IsDisposed) OnSaveData(EventArgs.Empty); }

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ReloadData_0"]/*'/>
		[C1Category("Action"), C1Description("InputDataNavigator.ReloadData", "Occurs when the 'Reload Data' button has been clicked.")]
		public event EventHandler ReloadData;
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="OnReloadData"]/*'/>
		protected virtual void OnReloadData(EventArgs e)
		{
			if (ReloadData != null) ReloadData(this, e);
		}
		internal void RaiseReloadData() { if (!IsDisposed) OnReloadData(EventArgs.Empty); }

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="PositionChanged_0"]/*'/>
		[C1Category("Behavior"), C1Description("InputDataNavigator.PositionChanged", "Occurs when the current position has been changed.")]
		public event EventHandler PositionChanged;
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="OnPositionChanged"]/*'/>
		protected virtual void OnPositionChanged(EventArgs e)
		{
			if (PositionChanged != null) PositionChanged(this, e);
		}
		/// <summary>
		/// Called from OnCYPositionChanged after the panel has been refreshed.
		/// </summary>
		internal void RaisePositionChanged() { if (!IsDisposed) OnPositionChanged(EventArgs.Empty); }

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="Error_0"]/*'/>
		[C1Category("Behavior"), C1Description("InputDataNavigator.Error", "Occurs when an exception is thrown performing an action on button click.")]
		public event InputNavigatorErrorEventHandler Error;
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="OnError"]/*'/>
		protected virtual void OnError(InputNavigatorErrorEventArgs e)
		{
			if (Error != null) Error(this, e);
		}
		internal void RaiseError(InputNavigatorErrorEventArgs e) { if (!IsDisposed) OnError(e); }

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="BeforeButtonClick"]/*'/>
		[C1Category("Behavior"), C1Description("InputDataNavigator.BeforeButtonClick", "Occurs when a navigator button is clicked, before its built-in processing.")]
		public event InputNavigatorClickEventHandler BeforeButtonClick;
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="OnBeforeButtonClick"]/*'/>
		protected virtual void OnBeforeButtonClick(InputNavigatorClickEventArgs e)
		{
			if (BeforeButtonClick != null) BeforeButtonClick(this, e);
		}

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ButtonClick_0"]/*'/>
		[C1Category("Behavior"), C1Description("InputDataNavigator.ButtonClick", "Occurs when a navigator button is clicked.")]
		public event InputNavigatorClickEventHandler ButtonClick;
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="OnButtonClick"]/*'/>
		protected virtual void OnButtonClick(InputNavigatorClickEventArgs e)
		{
			// The order is BeforeButtonClick, then the built-in action, then ButtonClick. Disposal
			// is checked again before each stage because any handler or action may dispose the
			// navigator.
			if (!IsDisposed) OnBeforeButtonClick(e);
			// A BeforeButtonClick handler that sets Handled suppresses only the built-in action;
			// ButtonClick is still raised with the same args.
			if (!IsDisposed && !e.Handled)
				switch (e.Button)
				{
					// Each built-in action is delegated to the panel; a button value outside these
					// cases runs no action, and only the events are raised.
					case InputNavigatorButton.MoveFirst: XInputDataNavigator.MoveToFirst(); break;
					case InputNavigatorButton.MovePrevious: XInputDataNavigator.MoveToPrevious(false); break;
					case InputNavigatorButton.MoveNext: XInputDataNavigator.MoveToNext(false); break;
					case InputNavigatorButton.MoveLast: XInputDataNavigator.MoveToLast(); break;
					case InputNavigatorButton.AddNew: XInputDataNavigator.AddNewRecord(); break;
					case InputNavigatorButton.Delete: XInputDataNavigator.DeleteRecord(); break;
					case InputNavigatorButton.Edit: XInputDataNavigator.EditRecord(); break;
					case InputNavigatorButton.Apply: XInputDataNavigator.ApplyEdit(); break;
					case InputNavigatorButton.Cancel: XInputDataNavigator.CancelEdit(); break;
					case InputNavigatorButton.Save: XInputDataNavigator.SaveRecords(); break;
					case InputNavigatorButton.Reload: XInputDataNavigator.ReloadRecords(); break;
				}
			if (!IsDisposed && ButtonClick != null) ButtonClick(this, e);
		}
		internal void PerformButtonClick(InputNavigatorButton button)
		{
			if (!IsDisposed)
			{
				// Mouse capture is released for every button except previous and next, which keep
				// it, in line with the held-down repeat set by MoveButtonPressDelay and
				// MoveButtonPressInterval.
				if (button != InputNavigatorButton.MovePrevious
					&& button != InputNavigatorButton.MoveNext) NativeMethods.ReleaseCapture();
				// The click goes ahead only if the top-level container validates, so a control
				// that cancels its validation blocks navigation and all other buttons.
				if (_CheckValidation()) OnButtonClick(new InputNavigatorClickEventArgs(button));
			}
		}

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="Validating"]/*'/>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new event CancelEventHandler Validating;
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="Validated"]/*'/>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new event EventHandler Validated;
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="Click"]/*'/>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new event EventHandler Click;
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="DoubleClick"]/*'/>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new event EventHandler DoubleClick;
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="TextChanged"]/*'/>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new event EventHandler TextChanged;
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="BoundValueChanged"]/*'/>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new event EventHandler BoundValueChanged;

		// Methods

		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="SetDataBinding"]/*'/>
		public void SetDataBinding(object dataSource, string dataMember)
		{
			// A null member becomes empty, as in DataMember. Nothing happens when both source and
			// member are unchanged, so repeated calls do not query the binding context again.
			if (dataMember == null) dataMember = string.Empty;
			if (dataSource != boundDataSource || dataMember != boundDataField)
			{
				boundDataSource = dataSource;
				boundDataField = dataMember;
				// This may still yield no manager, for example in design mode or while the panel
				// initializes; a later binding-context change calls it again.
				EnsureCurrencyManager();
			}
		}
		/// <include file='Doc/C1.Win.C1InputPanel.4.doc.xml' path='//Members[@name="ClickButton"]/*'/>
		public void ClickButton(InputNavigatorButton button)
		{
			// A click from code is ignored unless InputUtil.CanClick allows it and the panel
			// reports the button enabled; it then takes the same path as a user click, including
			// validation.
			if (InputUtil.CanClick(this) && XInputDataNavigator.IsButtonEnabled(button))
				PerformButtonClick(button);
		}

		internal override NewItemType GetItemType() { return NewItemType.InputDataNavigator; }

		internal override void CreateElement()
		{
			// The field is assigned directly because the CountLabelFormat setter calls into the
			// panel, which does not exist yet. PositionWidth forwards to the panel, so it is set
			// only after the panel is created.
			myCountLabelFormat = DefaultCountLabelFormat;
			XInputElement = new NavigatorPanel(this);
			PositionWidth = 50;
		}
		internal override void InitializeNewItem(InputComponentCollection collection)
		{
			// All eleven stock images come from one resource. Each ExtractImageH call passes an
			// index out of 11, from 0 for MoveFirst to 10 for Reload, in button order. Each button
			// also gets a localized caption as its tooltip text.
			Image img = InputUtil.GetImageFromResource("NavigatorImages.png");
			MoveFirstImage = InputUtil.ExtractImageH(img, 0, 11);
			XInputDataNavigator.SetButtonText(InputNavigatorButton.MoveFirst, Strings.Misc.MoveFirst);

			MovePreviousImage = InputUtil.ExtractImageH(img, 1, 11);
			XInputDataNavigator.SetButtonText(InputNavigatorButton.MovePrevious, Strings.Misc.MovePrevious);

			MoveNextImage = InputUtil.ExtractImageH(img, 2, 11);
			XInputDataNavigator.SetButtonText(InputNavigatorButton.MoveNext, Strings.Misc.MoveNext);

			MoveLastImage = InputUtil.ExtractImageH(img, 3, 11);
			XInputDataNavigator.SetButtonText(InputNavigatorButton.MoveLast, Strings.Misc.MoveLast);

			AddNewImage = InputUtil.ExtractImageH(img, 4, 11);
			XInputDataNavigator.SetButtonText(InputNavigatorButton.AddNew, Strings.Misc.AddNew);

			DeleteImage = InputUtil.ExtractImageH(img, 5, 11);
			XInputDataNavigator.SetButtonText(InputNavigatorButton.Delete, Strings.Misc.Delete);

			EditImage = InputUtil.ExtractImageH(img, 6, 11);
			XInputDataNavigator.SetButtonText(InputNavigatorButton.Edit, Strings.Misc.Edit);

			ApplyImage = InputUtil.ExtractImageH(img, 7, 11);
			XInputDataNavigator.SetButtonText(InputNavigatorButton.Apply, Strings.Misc.ApplyChanges);

			CancelImage = InputUtil.ExtractImageH(img, 8, 11);
			XInputDataNavigator.SetButtonText(InputNavigatorButton.Cancel, Strings.Misc.CancelChanges);

			SaveImage = InputUtil.ExtractImageH(img, 9, 11);
			XInputDataNavigator.SetButtonText(InputNavigatorButton.Save, Strings.Misc.SaveData);

			ReloadImage = InputUtil.ExtractImageH(img, 10, 11);
			XInputDataNavigator.SetButtonText(InputNavigatorButton.Reload, Strings.Misc.ReloadData);

			// These match the DefaultValue attributes and the defaults used by Load and Save.
			MoveButtonPressDelay = 500;
			MoveButtonPressInterval = 150;
		}

		internal override void OnBindingContextChanged()
		{
			// The base handling runs first; the manager is then looked up again, because it comes
			// from the new binding context.
			base.OnBindingContextChanged();
			EnsureCurrencyManager();
		}
		internal override void UpdateDataSource(object dataSource, object prevDataSource)
		{
			// Rebinds only when this navigator was following the replaced source, keeping its
			// member name; a navigator bound to some other source is left alone.
			if (boundDataSource == prevDataSource) SetDataBinding(dataSource, boundDataField);
			base.UpdateDataSource(dataSource, prevDataSource);
		}
		void EnsureCurrencyManager()
		{
			// Works out which manager should be current. Only when that differs from the one held
			// does it move the event subscriptions and refresh the panel.
			C1InputPanel inputPanel = InputPanel;
			CurrencyManager newValue = null;
			// No manager is used without a source, without a panel, in design mode or while the
			// panel initializes; in those cases any manager still held is released.
			if (boundDataSource != null && inputPanel != null && !inputPanel.InDesignMode && !inputPanel.Initializing)
			{
				BindingContext bindingContext = inputPanel.BindingContext;
				if (bindingContext != null)
				{
					// The binding-context indexer returns a BindingManagerBase; for a source that
					// is not a list it is a PropertyManager, so the cast gives null and the
					// navigator stays unbound.
					newValue = bindingContext[boundDataSource, boundDataField] as CurrencyManager;
				}
			}
			if (newValue != myCurrencyManager)
			{
				// Handlers are removed from the old manager before the new one is hooked, so a
				// discarded list no longer drives this navigator and no manager carries two
				// subscriptions.
				if (myCurrencyManager != null)
				{
					myCurrencyManager.PositionChanged -= new EventHandler(OnCYPositionChanged);
					myCurrencyManager.ListChanged -= new ListChangedEventHandler(OnCYItemChanged);
				}
				myCurrencyManager = newValue;
				if (newValue != null)
				{
					myCurrencyManager.PositionChanged += new EventHandler(OnCYPositionChanged);
					myCurrencyManager.ListChanged += new ListChangedEventHandler(OnCYItemChanged);
				}

				// Buttons, position text and count label are refreshed whenever the manager
				// changes, including a change to null.
				XInputDataNavigator.UpdateButtonStates();
				XInputDataNavigator.ResetPositionText();
				XInputDataNavigator.UpdateCountLabel();
			}
		}
		void OnCYItemChanged(object sender, ListChangedEventArgs e)
		{
			// Only a full Reset rewrites the position text; other list changes, such as adds or
			// deletes, refresh just the buttons and the count.
			if (e.ListChangedType == ListChangedType.Reset)
				XInputDataNavigator.ResetPositionText();
			XInputDataNavigator.UpdateButtonStates();
			XInputDataNavigator.UpdateCountLabel();
		}
		void OnCYPositionChanged(object sender, EventArgs e)
		{
			// The panel is refreshed before PositionChanged is raised, so handlers already see
			// updated buttons and position text.
			XInputDataNavigator.UpdateButtonStates();
			XInputDataNavigator.ResetPositionText();
			RaisePositionChanged();
		}

		/// <summary>FOR INTERNAL USE</summary>
		internal override bool SupportDoubleClick { get { return false; } }
		/// <summary>FOR INTERNAL USE</summary>
		internal override Control ContainedControl { get { return TextBox; } }
		/// <summary>FOR INTERNAL USE</summary>
		internal override bool ShouldAttachBindingEvents { get { return false; } }
		/// <summary>FOR INTERNAL USE</summary>
		protected override InputContentAlignment NotSetVerticalAlign { get { return InputContentAlignment.Near; } }

		/// <summary>
		/// Null until bound, and every reader checks for it. Only EnsureCurrencyManager assigns it,
		/// and that method also owns its event subscriptions.
		/// </summary>
		private CurrencyManager myCurrencyManager = null;
		/// <summary>
		/// Stays null until CreateElement assigns the default format.
		/// </summary>
		private string myCountLabelFormat = null;
		/// <summary>Tests if the validation procedure doesn't get canceled</summary>
		private bool _CheckValidation()
		{
			// Walks up from the input panel to the outermost control. If that control is a
			// ContainerControl, such as a Form, its Validate result decides; otherwise validation
			// counts as passed.
			Control c = InputPanel;
			while (c.Parent != null) c = c.Parent;
			ContainerControl ctl = c as ContainerControl;
			return (ctl == null || ctl.Validate());
		}
		internal override void UpdateReadOnly()
		{
			// A read-only change is shown only by refreshing which buttons are enabled.
			XInputDataNavigator.UpdateButtonStates();
		}
		/// <summary>
		/// A typed view of XInputElement; the cast relies on CreateElement having stored a
		/// NavigatorPanel there.
		/// </summary>
		private NavigatorPanel XInputDataNavigator
		{
			get { return (NavigatorPanel)XInputElement; }
		}
	}
	#endregion
}
