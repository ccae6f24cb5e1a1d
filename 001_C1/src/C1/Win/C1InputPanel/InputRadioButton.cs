/*
 * Wraps a RadioButtonElement, created in CreateElement, and exposes it as a panel component.
 * Checked, GroupName, Text and CheckAlign all read and write that element. Load and Save move the
 * group name and checked state through a "radioButton" XML element. RebuildGroup gathers the
 * owner's radio buttons that share this button's group name and records this button's position
 * among them. RaiseCheckedChanged reports a change both as CheckedChanged and as a bound-value
 * change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using C1.Win.C1InputPanel.Localization;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// Represents a radio button; the radio buttons of one owner with the same
	/// <see cref="GroupName"/> form a group in which one button is checked.
	/// </summary>
	[DefaultEvent("CheckedChanged")]
	public class InputRadioButton : InputComponent, IChangeNotifier
	{
		/// <summary>
		/// The group list built by RebuildGroup; it is empty until the first rebuild and is
		/// replaced, not cleared, so a list handed out earlier by Buttons keeps its old contents.
		/// </summary>
		private List<InputRadioButton> _buttons = new List<InputRadioButton>();
		/// <summary>
		/// Position of this button in _buttons; 0 until RebuildGroup runs.
		/// </summary>
		private int _buttonIndex;

		public InputRadioButton()
		{
		}

		internal override void CreateElement()
		{
			// XRadioButton casts XInputElement to RadioButtonElement, so every property below
			// depends on the element created here.
			XInputElement = new RadioButtonElement(this);
		}

		internal override void InitializeNewItem(InputComponentCollection collection)
		{
			Text = Strings.Misc.Option;
		}

		internal override void Load(XmlNode node)
		{
			// Missing attributes fall back to the defaults Save leaves out: an empty group name
			// and unchecked.
			ReadAttributes(node, PanelFlags.None);
			GroupName = InputUtil.Read(node, "groupName", string.Empty);
			Checked = InputUtil.Read(node, "checked", false);
		}

		internal override void Save(XmlWriter writer)
		{
			writer.WriteStartElement("radioButton");
			WriteAttributes(writer, PanelFlags.None);
			// Values equal to their default are skipped, so an unchecked button in the unnamed
			// group writes only the common attributes.
			InputUtil.Write(writer, "groupName", GroupName, string.Empty);
			InputUtil.Write(writer, "checked", Checked, false);
			writer.WriteEndElement();
		}

		[C1Category("Appearance"), C1Description("InputRadioButton.Checked", "Indicates whether the radio button is checked.")]
		[Bindable(true)]
		[DefaultValue(false)]
		public bool Checked
		{
			get { return XRadioButton.IsChecked(); }
			set { XRadioButton.SetChecked(value); }
		}

		[C1Category("Behavior"), C1Description("InputRadioButton.GroupName", "The name of the group of radio buttons this button belongs to.")]
		[DefaultValue("")]
		public string GroupName
		{
			get { return XRadioButton.GetGroupName(); }
			set { XRadioButton.SetText(value); }
		}

		public override string Text
		{
			get { return XRadioButton.GetLabelText(); }
			set
			{
				// Null becomes empty, so setting null and then "" raises TextChanged at most once.
				if (value == null)
				{
					value = string.Empty;
				}
				// Only a real change reaches the element; setting "Option" twice raises
				// TextChanged once.
				if (Text != value)
				{
					XRadioButton.SetLabelText(value);
					RaiseTextChanged();
				}
			}
		}

		/// <summary>Gets or sets where the radio mark is placed within the component.</summary>
		[DefaultValue(System.Windows.Forms.HorizontalAlignment.Left)]
		[C1Category("Appearance"), C1Description("InputRadioButton.CheckAlign", "Specifies where the radio mark is placed within the component.")]
		public HorizontalAlignment CheckAlign
		{
			get { return XRadioButton.GetAlignment(); }
			set { XRadioButton.SetAlignment(value); }
		}

		public override object BoundValue
		{
			get { return Checked; }
			// Anything but a boxed bool, including null or the string "true", unchecks the button.
			set { Checked = value is bool && (bool)value; }
		}

		[C1Category("Action"), C1Description("InputRadioButton.CheckedChanged", "Fires when the value of the Checked property changes.")]
		public event EventHandler CheckedChanged;

		protected virtual void OnCheckedChanged(EventArgs e)
		{
			EventHandler eh = CheckedChanged;
			if (eh != null)
				eh(this, e);
		}

		internal void RaiseCheckedChanged()
		{
			// A disposed button raises neither event; CheckedChanged handlers run before the
			// bound-value notification.
			if (!IsDisposed)
			{
				OnCheckedChanged(EventArgs.Empty);
				RaiseBoundValueChanged(EventArgs.Empty);
			}
		}

		/// <summary>Occurs when the checked button of the group changes.</summary>
		[C1Category("Action"), C1Description("InputRadioButton.SelectedIndexChanged", "Fires when another button of the group is checked.")]
		public event EventHandler SelectedIndexChanged;

		internal void RaiseSelectedIndexChanged()
		{
			EventHandler eh = SelectedIndexChanged;
			if (eh != null && !IsDisposed)
				eh(this, EventArgs.Empty);
		}

		/// <summary>The buttons of this button's group, in the owner's order.</summary>
		internal List<InputRadioButton> Buttons
		{
			get { return _buttons; }
		}

		/// <summary>The index of this button in <see cref="Buttons"/>.</summary>
		internal int ButtonIndex
		{
			get { return _buttonIndex; }
		}

		/// <summary>Collects the radio buttons of the owner that share this button's group name.</summary>
		internal void RebuildGroup()
		{
			_buttons = new List<InputRadioButton>();
			IInputComponent owner = Owner;
			// With no owner, or no component collection, the group holds only this button, at
			// index 0.
			InputComponentCollection items = owner != null ? owner.GetComponents() : null;
			if (items != null)
			{
				foreach (InputComponent item in items)
				{
					InputRadioButton button = item as InputRadioButton;
					// String equality is ordinal and case-sensitive, so "A" and "a" are different
					// groups.
					if (button != null && button.GroupName == GroupName)
					{
						_buttons.Add(button);
					}
				}
			}
			// Adds this button at the end when the owner's collection does not contain it.
			if (!_buttons.Contains(this))
			{
				_buttons.Add(this);
			}
			// Example: the owner holds A(g1), B(g2) and this button C(g1), so _buttons is [A, C]
			// and the index is 1.
			_buttonIndex = _buttons.IndexOf(this);
		}

		internal override NewItemType GetItemType()
		{
			return NewItemType.InputRadioButton;
		}

		internal override bool SupportDoubleClick
		{
			get { return false; }
		}

		internal RadioButtonElement XRadioButton
		{
			get { return (RadioButtonElement)XInputElement; }
		}
	}
}
