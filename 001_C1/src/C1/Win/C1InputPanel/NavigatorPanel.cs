/*
 * Builds and drives a horizontal data-navigator strip: a row of move, add, delete, edit, apply,
 * cancel, save and reload buttons around a position text box and a record-count label, all bound
 * to the owning navigator's CurrencyManager. GetColor creates the element tree once and records
 * every item, in display order, in the flat _items list. The nested separator and button types
 * read that list to size or style themselves from their nearest visible neighbours. Either
 * ApplyLayout or ApplyStyle restyles every part and then refreshes enabled states and the count
 * text. Button clicks go through the navigator's PerformButtonClick, while keys, the mouse wheel
 * and the position box call the Move, Add and Delete methods here directly; CurrencyManager
 * failures are reported through the navigator's error event and rethrown unless handled.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// Represents the data navigator element.
	/// </summary>
	internal partial class NavigatorPanel : InputElement, IImageProperties
	{
		#region Nested classes

		/// <summary>
		/// Gives ApplyLayout and ApplyStyle one restyling call per styling path; items in _items
		/// that don't implement it are skipped by the as-casts there.
		/// </summary>
		private interface INavigatorLayoutItem
		{
			void ApplyLayout(InputPanelStyleSet layout);
			void ApplyLayout(CoreStyleContext style);
		}

		/// <summary>
		/// Spacer whose width depends on its neighbours in _items. It gets a nonzero width only
		/// when some visible item precedes it, some visible item follows it, and the nearest
		/// visible item before it is not itself a separator. Collapsed separators stay visible, so
		/// a run of separators shows at most one gap. Example: with the position box and count
		/// label hidden, _separator1 sits between the visible Prev button and _separator2 and keeps
		/// its width, while _separator2 and _separator3 each find a separator just before them and
		/// collapse to 0.
		/// </summary>
		internal class NavigatorSeparator : DefaultStyledElement, INavigatorLayoutItem
		{
			private NavigatorPanel _owner;

			internal NavigatorSeparator(NavigatorPanel owner)
			{
				_owner = owner;
			}

			#region INavigatorLayoutItem implementation

			/// <summary>
			/// Takes the gap from the style set's NavigatorSeparatorWidth constant; the height is
			/// fixed at 4 and any previous style is cleared.
			/// </summary>
			void INavigatorLayoutItem.ApplyLayout(InputPanelStyleSet layout)
			{
				InputStyle style = layout.GetInputStyle();
				CoreStyleContext.Initialize(VisualStyle.System);
				ArrayList items = _owner.GetNavigatorItems();
				int idx = items.IndexOf(this);
				// Walks back to the nearest visible item; i ends at -1 if there is none.
				int i = idx - 1;
				for (; i >= 0; i--)
				{
					if (((Element)items[i]).IsVisible())
						break;
				}
				// Walks forward the same way; j ends at items.Count if nothing visible follows.
				int j = idx + 1;
				for (; j < items.Count; j++)
				{
					if (((Element)items[j]).IsVisible())
						break;
				}
				int width = 0;
				// A leading, trailing or doubled separator keeps width 0.
				if (i >= 0 && j < items.Count && !(items[i] is NavigatorSeparator))
				{
					width = style.ConstSet[StyleConst.NavigatorSeparatorWidth];
				}
				this.SetSize(new Size(width, 4));
				base.SetStyle(null);
			}

			/// <summary>
			/// Same neighbour test as the style-set path, but with a fixed gap of 4 instead of a
			/// style constant.
			/// </summary>
			void INavigatorLayoutItem.ApplyLayout(CoreStyleContext style)
			{
				ArrayList items = _owner.GetNavigatorItems();
				int idx = items.IndexOf(this);
				int i = idx - 1;
				for (; i >= 0; i--)
				{
					if (((Element)items[i]).IsVisible())
						break;
				}
				int j = idx + 1;
				for (; j < items.Count; j++)
				{
					if (((Element)items[j]).IsVisible())
						break;
				}
				int width = 0;
				if (i >= 0 && j < items.Count && !(items[i] is NavigatorSeparator))
				{
					width = 4;
				}
				this.SetSize(new Size(width, 4));
				base.SetStyle(null);
			}

			#endregion
		}

		/// <summary>
		/// Plain navigator button; the stored InputNavigatorButton is used here only to look up its
		/// tooltip text, and its look comes from its position among visible neighbours.
		/// </summary>
		internal class NavigatorButton : Overlay.Framework.MenuItem, ITitled, INavigatorLayoutItem
		{
			private NavigatorPanel _owner;
			private InputNavigatorButton _button;

			internal NavigatorButton(NavigatorPanel owner, InputNavigatorButton button)
			{
				_owner = owner;
				_button = button;
			}

			#region ITitled implementation

			/// <summary>
			/// Tooltip text comes from the owner's per-button text table, which is empty until
			/// SetButtonText fills it.
			/// </summary>
			string ITitled.GetToolTipText() { return _owner.GetButtonText(_button); }

			#endregion

			#region INavigatorLayoutItem implementation

			void INavigatorLayoutItem.ApplyLayout(InputPanelStyleSet layout)
			{
				this.SetStyle(layout.GetElementStyle(XElementStyles.NavigatorButton));
			}

			/// <summary>
			/// Picks a variant by neighbours: from CheckNeighbors, isFirst means a visible
			/// non-separator sits just before this button and isLast means one sits just after.
			/// Both gives ButtonCenter, only before gives ButtonRight, only after gives ButtonLeft,
			/// and neither gives Button. Example: with Left and Prev visible and _separator1 next,
			/// Left gets ButtonLeft and Prev gets ButtonRight.
			/// </summary>
			void INavigatorLayoutItem.ApplyLayout(CoreStyleContext style)
			{
				bool isFirst, isLast;
				_owner.CheckNeighbors(_owner.GetNavigatorItems().IndexOf(this), out isFirst, out isLast);
				if (isFirst)
				{
					if (isLast)
						this.SetStyle(style.GetStyle(NavigatorStyles.ButtonCenter));
					else
						this.SetStyle(style.GetStyle(NavigatorStyles.ButtonRight));
				}
				else
				{
					if (isLast)
						this.SetStyle(style.GetStyle(NavigatorStyles.ButtonLeft));
					else
						this.SetStyle(style.GetStyle(NavigatorStyles.Button));
				}
			}

			#endregion

			/// <summary>
			/// Requests a layout pass as soon as the button loads.
			/// </summary>
			public override void OnLoad(EventArgs e)
			{
				this.RequestLayout(true);
			}
		}

		/// <summary>
		/// Same styling behaviour as NavigatorButton but built on PressHoldElement. Prev and Next
		/// use it, and ItemOffset and ItemLimit set its InitialDelay and RepeatInterval.
		/// </summary>
		internal class NavigatorMoveButton : PressHoldElement, ITitled, INavigatorLayoutItem
		{
			private NavigatorPanel _owner;
			private InputNavigatorButton _button;

			internal NavigatorMoveButton(NavigatorPanel owner, InputNavigatorButton button)
			{
				_owner = owner;
				_button = button;
			}

			#region ITitled implementation

			string ITitled.GetToolTipText() { return _owner.GetButtonText(_button); }

			#endregion

			#region INavigatorLayoutItem implementation

			void INavigatorLayoutItem.ApplyLayout(InputPanelStyleSet layout)
			{
				this.SetStyle(layout.GetElementStyle(XElementStyles.NavigatorButton));
			}

			/// <summary>
			/// Same neighbour-based choice as NavigatorButton's CoreStyleContext path.
			/// </summary>
			void INavigatorLayoutItem.ApplyLayout(CoreStyleContext style)
			{
				bool isFirst, isLast;
				_owner.CheckNeighbors(_owner.GetNavigatorItems().IndexOf(this), out isFirst, out isLast);
				if (isFirst)
				{
					if (isLast)
						this.SetStyle(style.GetStyle(NavigatorStyles.ButtonCenter));
					else
						this.SetStyle(style.GetStyle(NavigatorStyles.ButtonRight));
				}
				else
				{
					if (isLast)
						this.SetStyle(style.GetStyle(NavigatorStyles.ButtonLeft));
					else
						this.SetStyle(style.GetStyle(NavigatorStyles.Button));
				}
			}

			#endregion
		}

		#endregion

		#region Fields

		/// <summary>
		/// Root dock panel: _buttonPanel is docked left and _fillPanel takes the remaining space.
		/// </summary>
		private DockPanel _panel;
		private DefaultStyledElement _buttonPanel;
		/// <summary>
		/// Groups the position box, count label and their three separators inside _buttonPanel,
		/// between Prev and Next.
		/// </summary>
		private DefaultStyledElement _positionPanel;
		private DefaultStyledElement _fillPanel;

		private NavigatorButton _leftButton;
		private NavigatorMoveButton _prevButton;
		private NavigatorSeparator _separator1;
		private TextEntryElement _positionInputBox;
		private NavigatorSeparator _separator2;
		private IImageElement _countLabel;
		private NavigatorSeparator _separator3;
		private NavigatorMoveButton _nextButton;
		private NavigatorButton _rightButton;
		private NavigatorSeparator _separator4;
		private NavigatorButton _addButton;
		private NavigatorButton _deleteButton;
		private NavigatorButton _editButton;
		private NavigatorSeparator _separator5;
		private NavigatorButton _applyButton;
		private NavigatorButton _cancelButton;
		private NavigatorSeparator _separator6;
		private NavigatorButton _saveButton;
		private NavigatorButton _reloadButton;

		/// <summary>
		/// Image holders, each added as the child of one button; the image getter and setter
		/// members below read and write their Image.
		/// </summary>
		private ButtonImageHolder _imageLeftButton;
		private ButtonImageHolder _imagePrevButton;
		private ButtonImageHolder _imageNextButton;
		private ButtonImageHolder _imageRightButton;
		private ButtonImageHolder _imageAddButton;
		private ButtonImageHolder _imageDeleteButton;
		private ButtonImageHolder _imageEditButton;
		private ButtonImageHolder _imageApplyButton;
		private ButtonImageHolder _imageCancelButton;
		private ButtonImageHolder _imageSaveButton;
		private ButtonImageHolder _imageReloadButton;

		/// <summary>
		/// Per-button tooltip text indexed by the InputNavigatorButton value, with one slot per
		/// enum value.
		/// </summary>
		private string[] _buttonText;
		private HorizontalAlignment _positionHAlignment;
		/// <summary>
		/// Format string that ValidatePosition uses for the error text; this panel's
		/// CountLabelFormat property reads and writes it too.
		/// </summary>
		private string _positionFormat;
		/// <summary>
		/// Edit, Save and Reload visibility are tracked by these flags rather than by
		/// _navigatorItems.
		/// </summary>
		private bool _showEdit;
		private bool _showSave;
		private bool _showReload;

		/// <summary>
		/// Flags for the shown items, starting as All. GetColor doesn't apply them; they reach the
		/// elements only through the VisibleItems setter when the value changes.
		/// </summary>
		private InputNavigatorItems _navigatorItems = InputNavigatorItems.All;
		/// <summary>
		/// Every navigator item in display order, flattened across _buttonPanel and _positionPanel.
		/// Separator widths and button styles are computed from neighbours in this list, so its
		/// order must match the visual order.
		/// </summary>
		private ArrayList _items = new ArrayList();
		/// <summary>
		/// NotSetSize until ImageSize is assigned.
		/// </summary>
		private Size _imageSize = InputUtil.NotSetSize;
		private InputImageAlignment _imageAlignment = InputImageAlignment.MiddleCenter;
		private InputImageScaling _imageScaling = InputImageScaling.Scale;

		#endregion

		#region Constructors

		/// <summary>
		/// Child elements are not built here; GetColor creates them.
		/// </summary>
		internal NavigatorPanel(InputDataNavigator owner) : base(owner) {}

		#endregion

		#region Initialization

		/// <summary>
		/// Builds the whole element tree, registers the items, hooks button and text box events and
		/// prepares the tooltip table. The element is made unfocusable at the start and focusable
		/// again only at the end, after the position box exists.
		/// </summary>
		protected override void GetColor()
		{
			base.GetColor();
			SetOrientation(Orientation.Horizontal);
			this.SetFocusable(false);

			// Layout:

			_panel = new DockPanel();
			_buttonPanel = new DefaultStyledElement();
			_positionPanel = new DefaultStyledElement();
			_fillPanel = new DefaultStyledElement();

			_leftButton = new NavigatorButton(this, InputNavigatorButton.MoveFirst);
			_prevButton = new NavigatorMoveButton(this, InputNavigatorButton.MovePrevious);
			_separator1 = new NavigatorSeparator(this);
			_positionInputBox = new TextEntryElement(this);
			_separator2 = new NavigatorSeparator(this);
			_countLabel = new IImageElement();
			_separator3 = new NavigatorSeparator(this);
			_nextButton = new NavigatorMoveButton(this, InputNavigatorButton.MoveNext);
			_rightButton = new NavigatorButton(this, InputNavigatorButton.MoveLast);
			_separator4 = new NavigatorSeparator(this);
			_addButton = new NavigatorButton(this, InputNavigatorButton.AddNew);
			_deleteButton = new NavigatorButton(this, InputNavigatorButton.Delete);
			_editButton = new NavigatorButton(this, InputNavigatorButton.Edit);
			_separator5 = new NavigatorSeparator(this);
			_applyButton = new NavigatorButton(this, InputNavigatorButton.Apply);
			_cancelButton = new NavigatorButton(this, InputNavigatorButton.Cancel);
			_separator6 = new NavigatorSeparator(this);
			_saveButton = new NavigatorButton(this, InputNavigatorButton.Save);
			_reloadButton = new NavigatorButton(this, InputNavigatorButton.Reload);
			// Edit, Save and Reload start hidden, matching _showEdit, _showSave and _showReload
			// being false.
			_editButton.SetVisible(false);
			_saveButton.SetVisible(false);
			_reloadButton.SetVisible(false);

			// image elements:
			_imageLeftButton = new ButtonImageHolder(this);
			_imagePrevButton = new ButtonImageHolder(this);
			_imageNextButton = new ButtonImageHolder(this);
			_imageRightButton = new ButtonImageHolder(this);
			_imageAddButton = new ButtonImageHolder(this);
			_imageDeleteButton = new ButtonImageHolder(this);
			_imageEditButton = new ButtonImageHolder(this);
			_imageApplyButton = new ButtonImageHolder(this);
			_imageCancelButton = new ButtonImageHolder(this);
			_imageSaveButton = new ButtonImageHolder(this);
			_imageReloadButton = new ButtonImageHolder(this);

			_leftButton.GetChildren().Add(_imageLeftButton);
			_prevButton.GetChildren().Add(_imagePrevButton);
			_nextButton.GetChildren().Add(_imageNextButton);
			_rightButton.GetChildren().Add(_imageRightButton);
			_addButton.GetChildren().Add(_imageAddButton);
			_deleteButton.GetChildren().Add(_imageDeleteButton);
			_editButton.GetChildren().Add(_imageEditButton);
			_applyButton.GetChildren().Add(_imageApplyButton);
			_cancelButton.GetChildren().Add(_imageCancelButton);
			_saveButton.GetChildren().Add(_imageSaveButton);
			_reloadButton.GetChildren().Add(_imageReloadButton);

			// buttons panel:
			_buttonPanel.GetChildren().Add(_leftButton);
			_buttonPanel.GetChildren().Add(_prevButton);
			_positionPanel.GetChildren().Add(_separator1);
			_positionPanel.GetChildren().Add(_positionInputBox);
			_positionPanel.GetChildren().Add(_separator2);
			_positionPanel.GetChildren().Add(_countLabel);
			_positionPanel.GetChildren().Add(_separator3);
			_buttonPanel.GetChildren().Add(_positionPanel);
			_buttonPanel.GetChildren().Add(_nextButton);
			_buttonPanel.GetChildren().Add(_rightButton);
			_buttonPanel.GetChildren().Add(_separator4);
			_buttonPanel.GetChildren().Add(_addButton);
			_buttonPanel.GetChildren().Add(_deleteButton);
			_buttonPanel.GetChildren().Add(_editButton);
			_buttonPanel.GetChildren().Add(_separator5);
			_buttonPanel.GetChildren().Add(_applyButton);
			_buttonPanel.GetChildren().Add(_cancelButton);
			_buttonPanel.GetChildren().Add(_separator6);
			_buttonPanel.GetChildren().Add(_saveButton);
			_buttonPanel.GetChildren().Add(_reloadButton);

			// combine elements into the main panel:
			_panel.AddChild(_buttonPanel, DockStyle.Left);
			_panel.AddChild(_fillPanel, DockStyle.Fill);
			this.GetChildren().Add(_panel);

			// Same order as the visual tree; CheckNeighbors and the separators depend on it.
			_items.Add(_leftButton);
			_items.Add(_prevButton);
			_items.Add(_separator1);
			_items.Add(_positionInputBox);
			_items.Add(_separator2);
			_items.Add(_countLabel);
			_items.Add(_separator3);
			_items.Add(_nextButton);
			_items.Add(_rightButton);
			_items.Add(_separator4);
			_items.Add(_addButton);
			_items.Add(_deleteButton);
			_items.Add(_editButton);
			_items.Add(_separator5);
			_items.Add(_applyButton);
			_items.Add(_cancelButton);
			_items.Add(_separator6);
			_items.Add(_saveButton);
			_items.Add(_reloadButton);

			// buttons events:
			_leftButton.AddActivated(new EventHandler(LeftButton_Click));
			_prevButton.AddActivated(new EventHandler(PrevButton_Click));
			_nextButton.AddActivated(new EventHandler(NextButton_Click));
			_rightButton.AddActivated(new EventHandler(RightButton_Click));
			_addButton.AddActivated(new EventHandler(AddButton_Click));
			_deleteButton.AddActivated(new EventHandler(DeleteButton_Click));
			_editButton.AddActivated(new EventHandler(EditButton_Click));
			_applyButton.AddActivated(new EventHandler(ApplyButton_Click));
			_cancelButton.AddActivated(new EventHandler(CancelButton_Click));
			_saveButton.AddActivated(new EventHandler(SaveButton_Click));
			_reloadButton.AddActivated(new EventHandler(ReloadButton_Click));

			// localization:
			_buttonText = new string[Enum.GetValues(typeof(InputNavigatorButton)).Length];
			for (int i = 0; i < _buttonText.Length; i++)
				_buttonText[i] = string.Empty;

			// Initial error format for an invalid position entry.
			_positionFormat = InputPanelDefaults.IncorrectPositionText;

			// Single-line box that is not a tab stop and inserts neither Tab nor Enter; Enter and
			// Escape are handled in PositionInputBox_KeyDown.
			TextBox textBox = _positionInputBox.EditBox;
			textBox.AcceptsTab = false;
			textBox.TabStop = false;
			textBox.AcceptsReturn = false;
			textBox.Multiline = false;
			textBox.TextChanged += new EventHandler(PositionInputBox_TextChanged);
			textBox.GotFocus += new EventHandler(PositionInputBox_GotFocus);
			textBox.LostFocus += new EventHandler(PositionInputBox_LostFocus);
			textBox.KeyDown += new KeyEventHandler(PositionInputBox_KeyDown);
			textBox.KeyUp += new KeyEventHandler(PositionInputBox_KeyUp);
			textBox.KeyPress += new KeyPressEventHandler(PositionInputBox_KeyPress);
			textBox.MouseDown += new MouseEventHandler(PositionInputBox_MouseDown);
			textBox.MouseMove += new MouseEventHandler(PositionInputBox_MouseMove);
			textBox.MouseUp += new MouseEventHandler(PositionInputBox_MouseUp);

			this.SetFocusable(true);
		}

		#endregion

		#region IImageProperties implementation

		/// <summary>
		/// Exposes the panel's image size, alignment and scaling through IImageProperties.
		/// </summary>
		Size IImageProperties.GetImageSize() { return ImageSize; }

		InputImageAlignment IImageProperties.GetImageAlignment() { return ImageAlignment; }

		InputImageScaling IImageProperties.GetImageScaling() { return ImageScaling; }

		#endregion

		#region Inner properties

		/// <summary>
		/// Returns the live list, not a copy; the nested items look themselves up in it by index.
		/// </summary>
		internal ArrayList GetNavigatorItems()
		{
			return _items;
		}

		internal InputNavigatorItems GetVisibleItems()
		{
			return _navigatorItems;
		}

		/// <summary>
		/// Setter only. It applies each flag to its element through IsItemVisible and then
		/// refreshes. Separators are not toggled here, since their widths follow from neighbours on
		/// the next styling pass. Edit, Save and Reload are governed by EditEnabled, SaveEnabled
		/// and ReloadEnabled instead.
		/// </summary>
		internal InputNavigatorItems VisibleItems
		{
			set
			{
				if (_navigatorItems != value)
				{
					_navigatorItems = value;
					_leftButton.SetVisible(IsItemVisible(InputNavigatorItems.MoveFirstButton));
					_prevButton.SetVisible(IsItemVisible(InputNavigatorItems.MovePreviousButton));
					_positionInputBox.SetVisible(IsItemVisible(InputNavigatorItems.PositionInputBox));
					_countLabel.SetVisible(IsItemVisible(InputNavigatorItems.CountLabel));
					_nextButton.SetVisible(IsItemVisible(InputNavigatorItems.MoveNextButton));
					_rightButton.SetVisible(IsItemVisible(InputNavigatorItems.MoveLastButton));
					_addButton.SetVisible(IsItemVisible(InputNavigatorItems.AddNewButton));
					_deleteButton.SetVisible(IsItemVisible(InputNavigatorItems.DeleteButton));
					_applyButton.SetVisible(IsItemVisible(InputNavigatorItems.ApplyButton));
					_cancelButton.SetVisible(IsItemVisible(InputNavigatorItems.CancelButton));
					RefreshPanel();
				}
			}
		}

		internal bool GetEditEnabled()
		{
			return _showEdit;
		}

		/// <summary>
		/// Shows or hides the Edit button and refreshes; an unchanged value does nothing.
		/// </summary>
		internal bool EditEnabled
		{
			set
			{
				if (_showEdit != value)
				{
					_showEdit = value;
					_editButton.SetVisible(value);
					RefreshPanel();
				}
			}
		}

		internal bool GetSaveEnabled()
		{
			return _showSave;
		}

		internal bool SaveEnabled
		{
			set
			{
				if (_showSave != value)
				{
					_showSave = value;
					_saveButton.SetVisible(value);
					RefreshPanel();
				}
			}
		}

		internal bool GetReloadEnabled()
		{
			return _showReload;
		}

		internal bool ReloadEnabled
		{
			set
			{
				if (_showReload != value)
				{
					_showReload = value;
					_reloadButton.SetVisible(value);
					RefreshPanel();
				}
			}
		}

		internal Size ImageSize
		{
			get { return _imageSize; }
			set
			{
				// Compares width and height so that an unchanged size skips the refresh.
				if (_imageSize.Width != value.Width || _imageSize.Height != value.Height)
				{
					_imageSize = value;
					RefreshPanel();
				}
			}
		}

		internal InputImageAlignment ImageAlignment
		{
			get { return _imageAlignment; }
			set
			{
				if (_imageAlignment != value)
				{
					_imageAlignment = value;
					RefreshPanel();
				}
			}
		}

		internal InputImageScaling ImageScaling
		{
			get { return _imageScaling; }
			set
			{
				if (_imageScaling != value)
				{
					_imageScaling = value;
					RefreshPanel();
				}
			}
		}

		/// <summary>
		/// Returns -1 while the position box has a fixed width, otherwise its current width; the
		/// setter writes the width directly.
		/// </summary>
		internal int CaretPosition
		{
			get
			{
				if (_positionInputBox.IsWidthFixed())
					return -1;
				else
					return _positionInputBox.GetWidth();
			}
			set { _positionInputBox.SetWidth(value); }
		}

		/// <summary>
		/// Each image getter and setter pair reads and writes the Image of the matching button's
		/// holder.
		/// </summary>
		internal Image GetMoveFirstImage()
		{
			return _imageLeftButton.Image;
		}

		internal Image MoveFirstImage
		{
			set { _imageLeftButton.Image = value; }
		}

		internal Image GetMovePreviousImage()
		{
			return _imagePrevButton.Image;
		}

		internal Image MovePreviousImage
		{
			set { _imagePrevButton.Image = value; }
		}

		internal Image GetMoveNextImage()
		{
			return _imageNextButton.Image;
		}

		internal Image MoveNextImage
		{
			set { _imageNextButton.Image = value; }
		}

		internal Image GetMoveLastImage()
		{
			return _imageRightButton.Image;
		}

		internal Image MoveLastImage
		{
			set { _imageRightButton.Image = value; }
		}

		internal Image GetAddNewImage()
		{
			return _imageAddButton.Image;
		}

		internal Image AddNewImage
		{
			set { _imageAddButton.Image = value; }
		}

		internal Image GetDeleteImage()
		{
			return _imageDeleteButton.Image;
		}

		internal Image DeleteImage
		{
			set { _imageDeleteButton.Image = value; }
		}

		internal Image GetEditImage()
		{
			return _imageEditButton.Image;
		}

		internal Image EditImage
		{
			set { _imageEditButton.Image = value; }
		}

		internal Image GetApplyImage()
		{
			return _imageApplyButton.Image;
		}

		internal Image ApplyImage
		{
			set { _imageApplyButton.Image = value; }
		}

		internal Image GetCancelImage()
		{
			return _imageCancelButton.Image;
		}

		internal Image CancelImage
		{
			set { _imageCancelButton.Image = value; }
		}

		internal Image GetSaveImage()
		{
			return _imageSaveButton.Image;
		}

		internal Image SaveImage
		{
			set { _imageSaveButton.Image = value; }
		}

		internal Image GetReloadImage()
		{
			return _imageReloadButton.Image;
		}

		internal Image ReloadImage
		{
			set { _imageReloadButton.Image = value; }
		}

		/// <summary>
		/// Reads InitialDelay from the Next button and writes it to both press-hold buttons, Prev
		/// and Next.
		/// </summary>
		internal int ItemOffset
		{
			get { return _nextButton.InitialDelay; }
			set
			{
				_prevButton.InitialDelay = value;
				_nextButton.InitialDelay = value;
			}
		}

		/// <summary>
		/// Same pattern for RepeatInterval.
		/// </summary>
		internal int ItemLimit
		{
			get { return _nextButton.RepeatInterval; }
			set
			{
				_prevButton.RepeatInterval = value;
				_nextButton.RepeatInterval = value;
			}
		}

		/// <summary>
		/// Alignment of the position box text; it is mapped to Near, Center or Far on the next
		/// ApplyLayout or ApplyStyle, triggered here by RefreshPanel.
		/// </summary>
		internal HorizontalAlignment TextAlignment
		{
			get { return _positionHAlignment; }
			set
			{
				if (_positionHAlignment != value)
				{
					_positionHAlignment = value;
					RefreshPanel();
				}
			}
		}

		/// <summary>
		/// Backs onto _positionFormat, the same field ValidatePosition formats its error text from;
		/// UpdateCountLabel uses the navigator's own CountLabelFormat instead.
		/// </summary>
		internal string CountLabelFormat
		{
			get { return _positionFormat; }
			set { _positionFormat = value; }
		}

		/// <summary>
		/// The inner WinForms TextBox of the position box.
		/// </summary>
		internal TextBox PositionTextBox
		{
			get { return _positionInputBox.EditBox; }
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Returns the root dock panel's width, or -1 while that width is fixed; SetSelectionLength
		/// writes it.
		/// </summary>
		internal override int SelectionLength()
		{
				if (!_panel.IsWidthFixed())
					return _panel.GetWidth();
				return -1;
			}

		internal override void SetSelectionLength(int value)
		{
			_panel.SetWidth(value);
		}

		/// <summary>
		/// Same pattern for the root dock panel's height.
		/// </summary>
		internal override int SelectionStart()
		{
				if (!_panel.IsHeightFixed())
					return _panel.GetHeight();
				return -1;
			}

		internal override void SetSelectionStart(int value)
		{
			_panel.SetHeight(value);
		}

		/// <summary>
		/// The position box is the element returned here.
		/// </summary>
		internal override Element GetElement()
		{
			return _positionInputBox;
		}

		/// <summary>
		/// Supplies state-dependent colours for three style names and returns true for them; a null
		/// or any other name returns false.
		/// </summary>
		protected override bool RouteRequestFrom(StyleContext context, Element element)
		{
			InputStyle inputStyle = ((InputPanelStyleSet)context.GetStyleSet()).GetInputStyle();
			StyleColorSet colors = inputStyle.ColorSet;
			string name = context.GetStyleName();
			if (name == null)
				return false;
			switch (name)
			{
				case "NavigatorButton":
					// Uses the pressed brush when IsAutoSized is set, otherwise the hot brush when
					// a layout is requested; with neither, the background is left as it is.
					Overlay.Framework.MenuItem button = (Overlay.Framework.MenuItem)element;
					if (button.IsAutoSized())
						context.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.ButtonPressed));
					else if (button.IsLayoutRequested())
						context.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.ButtonHot));
					return true;
				case "TextBoxElement":
					// Always a one-pixel border; the hot border colour applies while the text is
					// focused or this panel has a layout requested.
					context.SetBorder(new BoxEdges(1, 1, 1, 1));
					if (IsEnabledInHierarchy())
					{
						context.SetForeColor(GetInputComponent().Style.ResolveForeColor(colors[StyleColor.BoxText]));
						context.SetBorderBrush(colors.GetBrush(IsTextFocused() || IsLayoutRequested() ? StyleColor.BoxHotBorder : StyleColor.BoxBorder));
						context.SetBackground(colors.GetColorSource(StyleColor.BoxBackground));
					}
					else
					{
						context.SetForeColor(colors[StyleColor.BoxDisabledText]);
						context.SetBorderBrush(colors.GetBrush(StyleColor.BoxDisabledBorder));
						context.SetBackground(colors.GetColorSource(StyleColor.BoxDisabledBackground));
					}
					return true;
				case "NormalText":
					// Uses the element's own enabled state, while the text box case uses this
					// panel's.
					if (element.IsEnabledInHierarchy())
						context.SetForeColor(GetInputComponent().Style.ResolveForeColor(colors[StyleColor.Text]));
					else
						context.SetForeColor(colors[StyleColor.DisabledText]);
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Style-set path: styles the containers, lets each navigator item restyle itself, styles
		/// the image holders, the text box and the count label, then refreshes enabled states and
		/// the count text. Separators compute their width in the item loop, so visibility must
		/// already be set when this runs.
		/// </summary>
		internal override void ApplyLayout(InputPanelStyleSet layout)
		{
			StyleOverrides style = GetInputComponent().Style;
			this.SetStyle(style.ApplyLayout(this, layout.GetCoreStyle(XCoreStyles.TopAlignedContents)));
			_panel.SetStyle(layout.GetCoreStyle(XCoreStyles.SpreadContents));
			_buttonPanel.SetStyle(layout.GetCoreStyle(XCoreStyles.SpreadContents));
			_positionPanel.SetStyle(layout.GetCoreStyle(XCoreStyles.MiddleAlignedContents));
			for (int i = 0; i < _items.Count; i++)
			{
				INavigatorLayoutItem item = _items[i] as INavigatorLayoutItem;
				if (item != null)
					item.ApplyLayout(layout);
			}
			_imageLeftButton.ApplyLayout(layout);
			_imagePrevButton.ApplyLayout(layout);
			_imageNextButton.ApplyLayout(layout);
			_imageRightButton.ApplyLayout(layout);
			_imageAddButton.ApplyLayout(layout);
			_imageDeleteButton.ApplyLayout(layout);
			_imageEditButton.ApplyLayout(layout);
			_imageApplyButton.ApplyLayout(layout);
			_imageCancelButton.ApplyLayout(layout);
			_imageSaveButton.ApplyLayout(layout);
			_imageReloadButton.ApplyLayout(layout);
			BoxStyle textStyle = style.ApplyFontAndUnderline(layout.GetElementStyle(XElementStyles.TextBoxElement), true);
			// Left, Center and Right become Near, Center and Far; any other value keeps the
			// style's own alignment.
			switch (_positionHAlignment)
			{
				case HorizontalAlignment.Left:
					textStyle.HorizontalAlign = BoxAlignment.Near;
					break;
				case HorizontalAlignment.Center:
					textStyle.HorizontalAlign = BoxAlignment.Center;
					break;
				case HorizontalAlignment.Right:
					textStyle.HorizontalAlign = BoxAlignment.Far;
					break;
			}
			_positionInputBox.SetStyle(textStyle);
			_countLabel.SetStyle(style.ApplyFontAndUnderline(layout.GetCoreStyle(XCoreStyles.NormalText), false));
			UpdateButtonStates();
			UpdateCountLabel();
		}

		/// <summary>
		/// Core-style path, parallel to ApplyLayout: the same sequence of steps using core styles
		/// and StyleOverrides, ending with the same state and count updates.
		/// </summary>
		internal override void ApplyStyle(CoreStyleContext style)
		{
			StyleOverrides overrides = GetInputComponent().Style;
			this.SetStyle(overrides.ApplyToAllStyles(style.GetStyle(NavigatorStyles.Navigator)));
			GetPadding();
			_panel.SetStyle(style.GetStyle(CoreStyles.OuterElement));
			_buttonPanel.SetStyle(style.GetStyle(CoreStyles.OuterElement));
			_positionPanel.SetStyle(style.GetStyle(NavigatorStyles.CenterPanel));
			for (int i = 0; i < _items.Count; i++)
			{
				INavigatorLayoutItem item = _items[i] as INavigatorLayoutItem;
				if (item != null)
					item.ApplyLayout(style);
			}
			_imageLeftButton.ApplyStyle(style);
			_imagePrevButton.ApplyStyle(style);
			_imageNextButton.ApplyStyle(style);
			_imageRightButton.ApplyStyle(style);
			_imageAddButton.ApplyStyle(style);
			_imageDeleteButton.ApplyStyle(style);
			_imageEditButton.ApplyStyle(style);
			_imageApplyButton.ApplyStyle(style);
			_imageCancelButton.ApplyStyle(style);
			_imageSaveButton.ApplyStyle(style);
			_imageReloadButton.ApplyStyle(style);
			// Works on a clone so the alignment changes affect only the position box and not the
			// shared overrides; text is set to vertical Near.
			StyleOverrides textOverrides = overrides.Clone();
			textOverrides.VerticalAlignment = InputContentAlignment.Near;
			switch (_positionHAlignment)
			{
				case HorizontalAlignment.Left:
					textOverrides.HorizontalAlignment = InputContentAlignment.Near;
					break;
				case HorizontalAlignment.Center:
					textOverrides.HorizontalAlignment = InputContentAlignment.Center;
					break;
				case HorizontalAlignment.Right:
					textOverrides.HorizontalAlignment = InputContentAlignment.Far;
					break;
			}
			_positionInputBox.SetStyle(textOverrides.ApplyToAllStyles(style.GetStyle(CoreStyles.TextBoxElement)));
			_countLabel.SetStyle(overrides.CreateTextStyle(style, this, true));
			UpdateButtonStates();
			UpdateCountLabel();
		}

		/// <summary>
		/// Calls UpdateStyle only when the current layout-requested state differs from the
		/// LayoutRequested bit in flags. The null check skips calls made before GetColor has
		/// created the position box.
		/// </summary>
		protected override void OnStateChanged(StateFlags flags)
		{
			if (_positionInputBox != null &&
				IsLayoutRequested() ^ ((flags & StateFlags.LayoutRequested) == StateFlags.LayoutRequested))
			{
				UpdateStyle();
			}
		}

		/// <summary>
		/// Applies the text box background for the current focus and hot state.
		/// </summary>
		internal override void UpdateStyle()
		{
			// With a custom style set, the element only repaints.
			if (HasCustomStyle())
			{
				Invalidate();
				return;
			}
			// Changes the position box's current style in place, copying the back image and fill
			// brush from the default text box style, or from its hot variant while a layout is
			// requested or the text is focused. Nothing is copied when there is no input panel or
			// the box has no style yet.
			BoxStyle style = _positionInputBox.GetStyle();
			C1InputPanel panel = GetInputComponent().InputPanel;
			if (panel != null && style != null)
			{
				CoreStyleContext context = panel.XInputPanel.GetDefaultStyleSet();
				BoxStyle textBoxStyle = context.GetStyle(CoreStyles.TextBoxElement);
				if (IsLayoutRequested() || IsTextFocused())
				{
					style.BackImage = textBoxStyle.HotStyle.BackImage;
					style.FillBrush = textBoxStyle.HotStyle.FillBrush;
				}
				else
				{
					style.BackImage = textBoxStyle.BackImage;
					style.FillBrush = textBoxStyle.FillBrush;
				}
				Invalidate();
			}
		}

		/// <summary>
		/// Blocks leaving the control while edited position text is out of range or not a number;
		/// unedited text always passes.
		/// </summary>
		public override void OnValidating(CancelEventArgs e)
		{
			if (IsChanged() && !ValidatePosition())
				e.Cancel = true;
		}

		/// <summary>
		/// Moves to the typed record once validation has passed.
		/// </summary>
		public override void OnValidated(EventArgs e)
		{
			if (IsChanged())
				CommitPosition();
		}

		/// <summary>
		/// While the position text is edited, Enter and Escape are reported as processed here and
		/// are not passed to the base; PositionInputBox_KeyDown commits or cancels them.
		/// </summary>
		public override bool OnProcessKey(Keys keyData)
		{
			if (IsChanged())
			{
				if (keyData == Keys.Enter || keyData == Keys.Escape)
					return true;
			}
			return base.OnProcessKey(keyData);
		}

		/// <summary>
		/// Forwards focus to the inner TextBox.
		/// </summary>
		public override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			_positionInputBox.EditBox.Focus();
		}

		public override void OnMouseClick(MouseEventArgs e)
		{
			this.RequestLayout(true);
		}

		/// <summary>
		/// Wheel handling: a negative delta moves forward and a positive one moves back, by 10
		/// records while only Ctrl is held and by 1 otherwise. Any nonzero delta is consumed even
		/// when the matching button is disabled; a zero delta returns false.
		/// </summary>
		internal override bool HandleMouseDown(MouseEventArgs e)
		{
			if (e.Delta < 0)
			{
				if (_nextButton.IsElementEnabled())
					MoveToNext(Control.ModifierKeys == Keys.Control);
				return true;
			}
			if (e.Delta > 0)
			{
				if (_prevButton.IsElementEnabled())
					MoveToPrevious(Control.ModifierKeys == Keys.Control);
				return true;
			}
			return false;
		}

		#endregion

		#region Private implementations

		/// <summary>
		/// Casts the input component; the constructor receives an InputDataNavigator owner.
		/// </summary>
		private InputDataNavigator DataNavigator
		{
			get { return (InputDataNavigator)GetInputComponent(); }
		}

		/// <summary>
		/// True only when every bit of item is set in _navigatorItems.
		/// </summary>
		private bool IsItemVisible(InputNavigatorItems item)
		{
			return (_navigatorItems & item) == item;
		}

		// style applying:

		internal void CheckNeighbors(int idx, out bool isFirst, out bool isLast)
		{
			// Finds the nearest visible item on each side of idx. isFirst is true when one exists
			// before idx and isn't a separator, and isLast likewise after it; a separator or the
			// list end on a side makes that flag false. Example: for Prev with Left visible before
			// it and _separator1 after, isFirst is true and isLast is false.
			int i = idx - 1;
			for (; i >= 0; i--)
			{
				if (((Element)_items[i]).IsVisible())
					break;
			}
			int j = idx + 1;
			for (; j < _items.Count; j++)
			{
				if (((Element)_items[j]).IsVisible())
					break;
			}
			isFirst = i >= 0 && !(_items[i] is NavigatorSeparator);
			isLast = j < _items.Count && !(_items[j] is NavigatorSeparator);
		}

		internal string GetButtonText(InputNavigatorButton button)
		{
			// Indexes by the enum's integer value, so the values must run from 0 up to the count
			// of values, as the array sizing in GetColor assumes.
			return _buttonText[(int)button];
		}

		internal void SetButtonText(InputNavigatorButton button, string value)
		{
			// Null is stored as an empty string.
			_buttonText[(int)button] = value != null ? value : string.Empty;
		}

		internal bool IsButtonEnabled(InputNavigatorButton button)
		{
			// Values not listed return true.
			InputNavigatorButton b = button;
			switch (b)
			{
				case InputNavigatorButton.MoveFirst:
					return _leftButton.IsElementEnabled();
				case InputNavigatorButton.MovePrevious:
					return _prevButton.IsElementEnabled();
				case InputNavigatorButton.MoveNext:
					return _nextButton.IsElementEnabled();
				case InputNavigatorButton.MoveLast:
					return _rightButton.IsElementEnabled();
				case InputNavigatorButton.AddNew:
					return _addButton.IsElementEnabled();
				case InputNavigatorButton.Delete:
					return _deleteButton.IsElementEnabled();
				case InputNavigatorButton.Edit:
					return _editButton.IsElementEnabled();
				case InputNavigatorButton.Apply:
					return _applyButton.IsElementEnabled();
				case InputNavigatorButton.Cancel:
					return _cancelButton.IsElementEnabled();
				case InputNavigatorButton.Save:
					return _saveButton.IsElementEnabled();
				case InputNavigatorButton.Reload:
					return _reloadButton.IsElementEnabled();
				default:
					return true;
			}
		}

		/// <summary>
		/// Updates the enabled state of the navigator and its items from the bound data.
		/// </summary>
		internal void UpdateButtonStates()
		{
			// In design mode it only mirrors Enabled, without checking any data.
			if (InDesignMode())
			{
				this.SetElementEnabled(Enabled);
				return;
			}
			CurrencyManager manager = DataNavigator.CurrencyManager;

			// With no binding, the whole navigator is disabled.
			if (manager == null)
			{
				this.SetElementEnabled(false);
				Invalidate();
				return;
			}
			// hasRows needs at least one row and a non-negative position. Example: Count 5 and
			// Position 4 give isLast, so Next and Last are disabled while First and Previous stay
			// enabled; Position -1 disables all four.
			bool hasRows = manager.Count > 0 && !(manager.Position < 0);
			bool isFirst = hasRows && manager.Position == 0;
			bool isLast = hasRows && manager.Position == manager.Count - 1;
			bool readOnly = GetInputComponent().IsReadOnly;

			this.SetElementEnabled(Enabled);
			// The panel takes focus only when there are rows and the position box is shown.
			this.SetFocusable(hasRows && _positionInputBox.IsVisible());
			_positionInputBox.SetElementEnabled(Enabled && hasRows);
			_positionInputBox.Invalidate();
			_leftButton.SetElementEnabled(!isFirst && hasRows);
			_prevButton.SetElementEnabled(!isFirst && hasRows);
			_nextButton.SetElementEnabled(!isLast && hasRows);
			_rightButton.SetElementEnabled(!isLast && hasRows);

			// Add, Delete and the edit buttons depend on IBindingList capabilities and on
			// read-only state, and only Add needs no rows. A list that isn't an IBindingList
			// disables all five.
			IBindingList bindingList = manager.List as IBindingList;
			if (bindingList != null)
			{
				_addButton.SetElementEnabled(bindingList.AllowNew && !readOnly);
				_deleteButton.SetElementEnabled(hasRows && bindingList.AllowRemove && !readOnly);
				bool edits = hasRows && bindingList.AllowEdit && !readOnly;
				_editButton.SetElementEnabled(edits);
				_applyButton.SetElementEnabled(edits);
				_cancelButton.SetElementEnabled(edits);
			}
			else
			{
				_addButton.SetElementEnabled(false);
				_deleteButton.SetElementEnabled(false);
				_editButton.SetElementEnabled(false);
				_applyButton.SetElementEnabled(false);
				_cancelButton.SetElementEnabled(false);
			}
			// Save and Reload follow only Enabled.
			_saveButton.SetElementEnabled(Enabled);
			_reloadButton.SetElementEnabled(Enabled);
		}

		/// <summary>
		/// Shows the current position in the position box.
		/// </summary>
		internal void ResetPositionText()
		{
			// Clears any error text before showing the position.
			ClearErrorText();

			if (InDesignMode())
				_positionInputBox.LoadImage(string.Empty);
			else
			{
				CurrencyManager manager = DataNavigator.CurrencyManager;
				if (manager == null)
					_positionInputBox.LoadImage("0");
				else
				{
					// Shown 1-based: Position 0 displays 1, and Position -1 displays 0.
					int pos = manager.Position + 1;
					_positionInputBox.LoadImage(pos.ToString());
				}
			}
			// Clearing the flag after loading means the shown text counts as unedited, even if
			// loading fired the box's TextChanged handler.
			SetChanged(false);
		}

		/// <summary>
		/// Shows the record count in the count label.
		/// </summary>
		internal void UpdateCountLabel()
		{
			// Design mode shows the raw format string.
			if (InDesignMode())
			{
				_countLabel.SetText(DataNavigator.CountLabelFormat);
				return;
			}
			CurrencyManager manager = DataNavigator.CurrencyManager;
			// The count is passed as argument {0}, and it is 0 with no manager. Example: a format
			// of "of {0}" with 12 rows shows "of 12".
			_countLabel.SetText(string.Format(DataNavigator.CountLabelFormat, manager != null ? manager.Count : 0));
		}

		/// <summary>
		/// Wraps a failed action in InputNavigatorErrorEventArgs and raises the navigator's error
		/// event; unless a handler sets Handled, the same exception object is thrown again to the
		/// caller.
		/// </summary>
		private void OnClickCore(InputNavigatorButton button, Exception err)
		{
			InputNavigatorErrorEventArgs e = new InputNavigatorErrorEventArgs(button, err);
			DataNavigator.RaiseError(e);
			if (!e.Handled)
				throw err;
		}

		internal void MoveToFirst()
		{
			CurrencyManager manager = DataNavigator.CurrencyManager;
			// Does nothing without a manager or without rows.
			if (manager != null && manager.Count > 0)
			{
				try
				{
					manager.Position = 0;
				}
				catch (Exception err)
				{
					OnClickCore(InputNavigatorButton.MoveFirst, err);
				}
			}
		}

		internal void MoveToPrevious(bool bigStep)
		{
			CurrencyManager manager = DataNavigator.CurrencyManager;
			if (manager != null && manager.Count > 0)
			{
				// Steps back 1, or 10 for a big step, clamped at 0. Example: Position 3 with a big
				// step gives -7, which becomes 0.
				int pos = manager.Position - (bigStep ? 10 : 1);
				if (pos < 0)
					pos = 0;
				try
				{
					manager.Position = pos;
				}
				catch (Exception err)
				{
					OnClickCore(InputNavigatorButton.MovePrevious, err);
				}
			}
		}

		internal void MoveToNext(bool bigStep)
		{
			CurrencyManager manager = DataNavigator.CurrencyManager;
			if (manager != null && manager.Count > 0)
			{
				// Steps forward 1 or 10, clamped at the last row. Example: Count 12 and Position 8
				// with a big step give 18, which becomes 11.
				int pos = manager.Position + (bigStep ? 10 : 1);
				if (pos >= manager.Count)
					pos = manager.Count - 1;
				try
				{
					manager.Position = pos;
				}
				catch (Exception err)
				{
					OnClickCore(InputNavigatorButton.MoveNext, err);
				}
			}
		}

		internal void MoveToLast()
		{
			CurrencyManager manager = DataNavigator.CurrencyManager;
			if (manager != null && manager.Count > 0)
			{
				try
				{
					manager.Position = manager.Count - 1;
				}
				catch (Exception err)
				{
					OnClickCore(InputNavigatorButton.MoveLast, err);
				}
			}
		}

		/// <summary>
		/// Requires an IBindingList with AllowNew; an empty list is allowed.
		/// </summary>
		internal void AddNewRecord()
		{
			CurrencyManager manager = DataNavigator.CurrencyManager;
			if (manager != null)
			{
				IBindingList bindingList = manager.List as IBindingList;
				if (bindingList != null && bindingList.AllowNew)
				{
					try
					{
						manager.AddNew();
					}
					catch (Exception err)
					{
						OnClickCore(InputNavigatorButton.AddNew, err);
					}
				}
			}
		}

		internal void DeleteRecord()
		{
			CurrencyManager manager = DataNavigator.CurrencyManager;
			if (manager != null && manager.Count > 0)
			{
				IBindingList bindingList = manager.List as IBindingList;
				if (bindingList != null && bindingList.AllowRemove)
				{
					// Removes the current row only if its position is in range and no
					// ConfirmDelete handler set Cancel.
					int pos = manager.Position;
					if (pos >= 0 && pos < manager.Count)
					{
						CancelEventArgs e = new CancelEventArgs();
						DataNavigator.RaiseConfirmDelete(e);
						if (!e.Cancel)
						{
							try
							{
								manager.RemoveAt(pos);
							}
							catch (Exception err)
							{
								OnClickCore(InputNavigatorButton.Delete, err);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Raises the navigator's Editing event for the current in-range position; an exception
		/// from a handler is reported as Edit.
		/// </summary>
		internal void EditRecord()
		{
			CurrencyManager manager = DataNavigator.CurrencyManager;
			if (manager != null && manager.Count > 0)
			{
				IBindingList bindingList = manager.List as IBindingList;
				if (bindingList != null && bindingList.AllowEdit)
				{
					int pos = manager.Position;
					if (pos >= 0 && pos < manager.Count)
					{
						try
						{
							DataNavigator.RaiseEditing(pos);
						}
						catch (Exception err)
						{
							OnClickCore(InputNavigatorButton.Edit, err);
						}
					}
				}
			}
		}

		/// <summary>
		/// Ends the current edit through the manager when the list allows edits.
		/// </summary>
		internal void ApplyEdit()
		{
			CurrencyManager manager = DataNavigator.CurrencyManager;
			if (manager != null)
			{
				IBindingList bindingList = manager.List as IBindingList;
				if (bindingList != null && bindingList.AllowEdit)
				{
					try
					{
						manager.EndCurrentEdit();
					}
					catch (Exception err)
					{
						OnClickCore(InputNavigatorButton.Apply, err);
					}
				}
			}
		}

		/// <summary>
		/// Cancels the pending edit through the manager under the same conditions.
		/// </summary>
		internal void CancelEdit()
		{
			CurrencyManager manager = DataNavigator.CurrencyManager;
			if (manager != null)
			{
				IBindingList bindingList = manager.List as IBindingList;
				if (bindingList != null && bindingList.AllowEdit)
				{
					try
					{
						manager.CancelCurrentEdit();
					}
					catch (Exception err)
					{
						OnClickCore(InputNavigatorButton.Cancel, err);
					}
				}
			}
		}

		/// <summary>
		/// Commits the pending edit before raising SaveData, then calls TryEnsureFocus(false) if
		/// the position box is enabled. If ApplyEdit's error is not handled, it is thrown from
		/// there and SaveData is not raised.
		/// </summary>
		internal void SaveRecords()
		{
			ApplyEdit();
			try
			{
				DataNavigator.RaiseSaveData();
			}
			catch (Exception err)
			{
				OnClickCore(InputNavigatorButton.Save, err);
			}
			if (_positionInputBox.IsEnabledInHierarchy())
				TryEnsureFocus(false);
		}

		/// <summary>
		/// Discards the pending edit before raising ReloadData; otherwise mirrors SaveRecords.
		/// </summary>
		internal void ReloadRecords()
		{
			CancelEdit();
			try
			{
				DataNavigator.RaiseReloadData();
			}
			catch (Exception err)
			{
				OnClickCore(InputNavigatorButton.Reload, err);
			}
			if (_positionInputBox.IsEnabledInHierarchy())
				TryEnsureFocus(false);
		}

		// position text:

		private void ClearErrorText()
		{
			// Touches the override text only when some is set.
			if ((GetOverrideText().Length > 0))
				SetOverrideText(string.Empty);
		}

		/// <summary>
		/// Accepts the text only as an integer from 1 to Count. With Count 5, "3" passes, while
		/// "0", "7" and "abc" fail, show the formatted error text with the entered text as {0}, and
		/// call SetFlag28(true). With no manager or no rows, any text passes.
		/// </summary>
		private bool ValidatePosition()
		{
			ClearErrorText();
			bool result = true;

			CurrencyManager manager = DataNavigator.CurrencyManager;
			if (manager != null && manager.Count > 0)
			{
				int val;
				if (!int.TryParse(_positionInputBox.EditText(), out val) ||
					val <= 0 || val > manager.Count)
				{
					CultureInfo ci = CultureInfo.CurrentCulture;
					string s = _positionFormat;
					SetOverrideText(string.Format(ci, s, _positionInputBox.EditText()));
					SetFlag28(true);
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Converts the 1-based text to a 0-based position, sets it on the navigator and raises
		/// ChangeCommitted. A failure is reported as MovePrevious when the target lies before the
		/// current row, else as MoveNext. Example: current Position 4 and text "2" give 1, so the
		/// error is reported as MovePrevious. Out-of-range or unparsable text does nothing.
		/// </summary>
		private void CommitPosition()
		{
			CurrencyManager manager = DataNavigator.CurrencyManager;
			int val;
			if (manager != null && int.TryParse(_positionInputBox.EditText(), out val))
			{
				val--;
				if (val >= 0 && val < manager.Count)
				{
					bool smallBack = val < manager.Position;
					try
					{
						DataNavigator.Position = val;
						GetInputComponent().RaiseChangeCommitted();
					}
					catch (Exception err)
					{
						OnClickCore(smallBack ?
							InputNavigatorButton.MovePrevious :
							InputNavigatorButton.MoveNext, err);
					}
					// Selects the text after a successful move or a handled error.
					PositionTextBox.SelectAll();
				}
			}
		}

		/// <summary>
		/// Restores the current position text, raises ChangeCanceled and selects the text.
		/// </summary>
		private void CancelPosition()
		{
			ResetPositionText();
			GetInputComponent().RaiseChangeCanceled();
			PositionTextBox.SelectAll();
		}

		// UI event handlers:

		private void LeftButton_Click(object sender, EventArgs e)
		{
			// Each click handler routes through the navigator's PerformButtonClick with its own
			// button value.
			DataNavigator.PerformButtonClick(InputNavigatorButton.MoveFirst);
		}

		private void PrevButton_Click(object sender, EventArgs e)
		{
			DataNavigator.PerformButtonClick(InputNavigatorButton.MovePrevious);
		}

		private void NextButton_Click(object sender, EventArgs e)
		{
			DataNavigator.PerformButtonClick(InputNavigatorButton.MoveNext);
		}

		private void RightButton_Click(object sender, EventArgs e)
		{
			DataNavigator.PerformButtonClick(InputNavigatorButton.MoveLast);
		}

		private void AddButton_Click(object sender, EventArgs e)
		{
			DataNavigator.PerformButtonClick(InputNavigatorButton.AddNew);
		}

		private void DeleteButton_Click(object sender, EventArgs e)
		{
			DataNavigator.PerformButtonClick(InputNavigatorButton.Delete);
		}

		private void EditButton_Click(object sender, EventArgs e)
		{
			DataNavigator.PerformButtonClick(InputNavigatorButton.Edit);
		}

		private void ApplyButton_Click(object sender, EventArgs e)
		{
			DataNavigator.PerformButtonClick(InputNavigatorButton.Apply);
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			DataNavigator.PerformButtonClick(InputNavigatorButton.Cancel);
		}

		private void SaveButton_Click(object sender, EventArgs e)
		{
			DataNavigator.PerformButtonClick(InputNavigatorButton.Save);
		}

		private void ReloadButton_Click(object sender, EventArgs e)
		{
			DataNavigator.PerformButtonClick(InputNavigatorButton.Reload);
		}

		private void PositionInputBox_TextChanged(object sender, EventArgs e)
		{
			// Any text change marks the position as edited; ResetPositionText clears the mark.
			SetChanged(true);
			GetInputComponent().RaiseTextChanged();
		}

		private void PositionInputBox_KeyDown(object sender, KeyEventArgs e)
		{
			// The component's KeyDown handlers run first and can stop all handling here by setting
			// Handled.
			GetInputComponent().RaiseKeyDown(e);
			if (e.Handled) return;
			if (e.KeyData == Keys.Enter)
			{
				// Enter commits only an edited, valid position; both Enter and Escape are then
				// marked handled.
				if (IsChanged() && ValidatePosition())
					CommitPosition();
				e.Handled = true;
				return;
			}
			if (e.KeyData == Keys.Escape)
			{
				if (IsChanged())
					CancelPosition();
				e.Handled = true;
				return;
			}
			else if (e.KeyData == Keys.Up)
			{
				// Up and Down move by 1, PageUp and PageDown by 10, Home and End to the first or
				// last record, each only when the matching button is enabled; the key is still
				// consumed and the text reselected when it is not.
				if (_prevButton.IsElementEnabled())
					MoveToPrevious(false);
			}
			else if (e.KeyData == Keys.PageUp)
			{
				if (_prevButton.IsElementEnabled())
					MoveToPrevious(true);
			}
			else if (e.KeyData == Keys.Down)
			{
				if (_nextButton.IsElementEnabled())
					MoveToNext(false);
			}
			else if (e.KeyData == Keys.PageDown)
			{
				if (_nextButton.IsElementEnabled())
					MoveToNext(true);
			}
			else if (e.KeyData == Keys.Home)
			{
				if (_leftButton.IsElementEnabled())
					MoveToFirst();
			}
			else if (e.KeyData == Keys.End)
			{
				if (_rightButton.IsElementEnabled())
					MoveToLast();
			}
			else
				return;
			// Reached only for the navigation keys; other keys return above and go on to the
			// TextBox.
			_positionInputBox.SelectAllText();
			e.Handled = true;
		}

		private void PositionInputBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			GetInputComponent().RaiseKeyPress(e);
			if (e.Handled) return;
			int code = e.KeyChar;
			// Carriage return and escape characters are swallowed so they never reach the box as
			// input.
			if (code == 0x0D || code == 0x1B)
				e.Handled = true;
		}

		private void PositionInputBox_KeyUp(object sender, KeyEventArgs e)
		{
			GetInputComponent().RaiseKeyUp(e);
		}

		private void PositionInputBox_GotFocus(object sender, EventArgs e)
		{
			// Does nothing more when IsFlag1 is set or TryFocusPanel returns true. Otherwise
			// GotFocus is raised only on the change into text focus.
			if (IsFlag1() || TryFocusPanel()) return;
			if (!IsTextFocused())
			{
				SetTextFocused(true);
				UpdateStyle();
				GetInputComponent().RaiseGotFocus();
			}
			// Keyboard focus selects all at once; a mouse press in the box defers the select-all
			// to PositionInputBox_MouseUp through SetSelectAllOnMouseUp.
			if (!InputUtil.IsMouseDownInControl(_positionInputBox.EditBox))
				_positionInputBox.EditBox.SelectAll();
			else
				SetSelectAllOnMouseUp(true);
		}

		private void PositionInputBox_LostFocus(object sender, EventArgs e)
		{
			// Clears the selection, then raises LostFocus only if text focus was recorded.
			PositionTextBox.Select(0, 0);
			if (IsTextFocused())
			{
				SetTextFocused(false);
				UpdateStyle();
				GetInputComponent().RaiseLostFocus();
			}
		}

		private void PositionInputBox_MouseDown(object sender, MouseEventArgs e)
		{
			// Mouse events go to the shared handlers together with the inner TextBox.
			MouseDownHandler(e, PositionTextBox);
		}

		private void PositionInputBox_MouseMove(object sender, MouseEventArgs e)
		{
			MouseMoveHandler(e, PositionTextBox);
		}

		private void PositionInputBox_MouseUp(object sender, MouseEventArgs e)
		{
			MouseUpHandler(e, PositionTextBox);
			// Completes a select-all deferred by GotFocus on a left-button release; the flag is
			// cleared on every mouse up.
			if (e.Button == MouseButtons.Left && IsSelectAllOnMouseUp())
				_positionInputBox.EditBox.SelectAll();
			SetSelectAllOnMouseUp(false);
		}

		#endregion
	}
}
