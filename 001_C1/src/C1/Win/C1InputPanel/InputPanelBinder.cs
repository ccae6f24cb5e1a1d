using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Windows.Forms;

namespace C1.Win.C1InputPanel
{
	// Supports DataBinding of InputPanel.
	internal class InputPanelBinder
	{
		#region Fields (9) 

		// InputPanel to apply DataBinding.
		private C1InputPanel _owner;

		// Data source and data member currently bound.
		private object _dataSource;
		private string _dataMember = string.Empty;
		private const int LabelMaxWidth = 200;
		private const int SeparatorWidth = 333;
		private const int TextBoxMaxWidth = 100;
		private const int NumericBoxMaxWidth = 100;
		private const int NumericImageSize = 90;
		private const int ImageSize = 90;
		#endregion Fields 

		#region Constructors (1) 

		// Initialize InputPanelBinder object with owner.
		internal InputPanelBinder(C1InputPanel owner)
		{
			this._owner = owner;
		}

		#endregion Constructors 

		#region Properties (4) 

		// Gets the bound data member.
		internal string GetDataMember()
		{
			return this._dataMember;
		}

		// Sets the bound data member.
		internal void SetDataMember(string value)
		{
			if (value == null)
			{
				value = string.Empty;
			}
			if (this._dataMember != value)
			{
				// With a data source set, rebind using the new member.
				if (this._dataSource != null)
				{
					this.ApplyBinding(this._dataSource, value);
					return;
				}

				this._dataMember = value;
			}
		}

		// Gets the bound data source.
		internal object GetDataSource()
		{
			return this._dataSource;
		}

		// Sets the bound data source.
		internal void SetDataSource(object value)
		{
			if (this._dataSource != value)
			{
				// If we change the data source (which was set
				// already), then we also have to clear out
				// whatever dataMember we might have set for
				// the last dataSource.
				if (this._dataSource != null)
				{
					this._dataMember = string.Empty;
				}

				this.ApplyBinding(value, this._dataMember);
			}
		}

		#endregion Properties 

		#region Methods (9) 

		// Internal Methods (3) 

		// Sets data source and member, updating existing items.
		internal void SetDataSourceAndMember(object dataSource, string dataMember)
		{
			if (this._dataSource != dataSource ||
				this._dataMember != dataMember)
			{
				// Save change log in case we use it below.
				object oldSource = this._dataSource;

				// Update members. They may also affect the DataItems.
				// Next we need to update the DataItems.
				this._dataSource = dataSource;
				this._dataMember = dataMember;

				// Only existing items need updating.
				if (this._owner.Items.Count > 0)
				{
					this.UpdateDataMembers(oldSource);
				}
			}
		}

		internal void ReplaceBinding(object dataSource, string dataMember)
		{

			// Members are changed so we need to update our children.
			this._dataSource = dataSource;
			this._dataMember = dataMember;

			this._owner.Items.Clear(true);

			// Populate only when there is data.
			if (dataSource != null)
			{
				this.Populate();
			}
		}

		internal void ApplyBinding(object dataSource, string dataMember)
		{
			// Save change log in case we use it below.
			object oldSource = this._dataSource;

			// Members are changed so we need to update our children.
			this._dataSource = dataSource;
			this._dataMember = dataMember;

			// Protect against initializing. Initializing always
			// resets fields and calls functions in the right order
			// so there is no need for us to do that here.
			if (!this._owner.Initializing)
			{
				bool hasItems = (this._owner.Items.Count > 0);
				bool inDesignMode = this._owner.InDesignMode;
				if (hasItems && !inDesignMode)
				{
					this.UpdateDataMembers(oldSource);
					return;
				}

				// Find out whether we are removing anything,
				// or whether we are populating with something non-empty.
				DesignerTransaction sampleTransaction = null;
				if (inDesignMode)
				{
					if (hasItems || this._dataSource != null)
					{
						ISite site = this._owner.Site;
						if (site != null)
						{
							IDesignerHost designerHost =
								(IDesignerHost)site.GetService(typeof(IDesignerHost));
							if (designerHost != null)
							{
								sampleTransaction = designerHost.CreateTransaction(
									string.Format(C1.Win.C1InputPanel.Localization.Strings.Misc.PopulateWithComponents,
									site.Name));
							}
						}
					}
				}

				try
				{
					bool shouldLoadSchema = false;

					// Do nothing more than clear if data source is null.
					if (hasItems)
					{
						shouldLoadSchema = this._owner.ClearDesignItems(true);
					}
					if (!shouldLoadSchema && this._dataSource != null)
					{
						this.Populate();
					}
					if (sampleTransaction != null)
					{
						sampleTransaction.Commit();
						sampleTransaction = null;
					}
				}
				finally
				{
					// Ensure transaction is canceled even in the case of errors.
					if (sampleTransaction != null)
					{
						sampleTransaction.Cancel();
					}
				}
			}
		}

		// Private Methods (7) 

		// Update data members of current values based on the change of oldSource.
		private void UpdateDataMembers(object oldSource)
		{
			// Nothing to do if values are the same.
			if (oldSource != this._dataSource && oldSource != null
				&& this._dataSource != null)
			{
				foreach (InputComponent comp in this._owner.Items)
				{
					comp.UpdateDataSource(this._dataSource, oldSource);
				}
			}
		}

		// Populates items with components describing a
		// single object, based on the type and the value.
		private void Populate()
		{
			// Make sure these are correct.
			CurrencyManager mgr = this._owner.BindingContext[this._dataSource,
				this._dataMember] as CurrencyManager;

			if (mgr != null)
			{
				// Get group name.
				string groupName = null;
				PropertyDescriptorCollection props;
				ITypedList typedList = mgr.List as ITypedList;
				if (typedList != null)
				{
					// Get the name from the list signature. Some DataSource
					// implementations (such as DataViews) take into account
					// the mappings assigned to the table styles, as well as the
					// explicit DataMember property. These can be discovered
					// by reading the ListName.
					groupName = typedList.GetListName(null);

					// Also, DataView filters will show up in only the
					// ListName, and not in the item descriptors.
					props = typedList.GetItemProperties(null);
				}
				else
				{
					// Use this overload of GetItemProperties:
					// If IList or IListSource, then it's items'
					// properties are returned; Otherwise properties
					// for all items are returned.
					props = mgr.GetItemProperties();
				}

				if (String.IsNullOrEmpty(groupName))
				{
					groupName = this._dataSource.GetType().Name;
				}

				// Delay updates of populate property grid during suspension.
				this._owner.BeginUpdate();
				try
				{
					// Populate input panel with property information.
					this.PopulateWithProperties(groupName, props);
				}
				finally
				{
					this._owner.EndUpdate();
				}

				// Update accelerators for added items.
				this.UpdateAccelerators();

				// Update labels.
				this.AdjustLabels();
			}
		}

		// Populates list with controls based on properties.
		private void PopulateWithProperties(string name, PropertyDescriptorCollection properties)
		{
			InputGroupHeader header = new InputGroupHeader();
			header.Text = name;
			this._owner.Items.Add(header);
			this.FixComponentName(header, "hdr", name);

			InputDataNavigator nav = new InputDataNavigator();
			nav.InitializeNewItem(this._owner.Items);
			nav.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this._owner.Items.Add(nav);
			this.FixComponentName(nav, "nav", name);
			nav.SetDataBinding(this._dataSource, this._dataMember);

			// Add separator.
			InputSeparator sep = new InputSeparator();
			sep.Width = SeparatorWidth;
			sep.Height = 11;
			this._owner.Items.Add(sep);
			this.FixComponentName(sep, "sep", "Line");

			foreach (PropertyDescriptor prop in properties)
			{
				string propertyName = prop.Name;
				string displayName = SplitCamelCase(propertyName);
				Type propertyType = prop.PropertyType;

				// Handle binding to nullable values.
				if (propertyType.IsGenericType &&
					(propertyType.GetGenericTypeDefinition() ==
					 typeof(Nullable<>)))
				{
					propertyType = Nullable.GetUnderlyingType(propertyType);
				}

				// Get property type, determine how to display, edit it.
				if (propertyType.IsEnum)
				{
					InputLabel label = new InputLabel();
					label.Text = string.Format("{0}:", displayName);
					this._owner.Items.Add(label);


					InputComboBox combo = new InputComboBox();
					combo.DropDownStyle = InputComboBoxStyle.DropDownList;
					this._owner.Items.Add(combo);

					// Add each enum value.
					foreach (object value in System.Enum.GetValues(propertyType))
					{
						InputOption option = new InputOption();
						option.Text = value.ToString();

						// Add value as a list item.
						combo.Items.Add(option);
					}
					if (prop.IsReadOnly)
					{
						combo.ReadOnly = true;
					}

					// Bind enum value.
					this.Bind(combo, "Text", propertyName);

					// Set names to match property names.
					this.FixComponentName(label, "lbl", propertyName);
					this.FixComponentName(combo, "cmb", propertyName);
				}
				else
				{
					TypeCode typeCode = Type.GetTypeCode(propertyType);

					switch (typeCode)
					{
						case TypeCode.String:
							{
								InputLabel label = new InputLabel();
								label.Text = string.Format("{0}:", displayName);
								this._owner.Items.Add(label);

								InputTextBox textBox = new InputTextBox();
								textBox.Width = LabelMaxWidth;
								if (prop.IsReadOnly)
								{
									textBox.ReadOnly = true;
								}
								this._owner.Items.Add(textBox);

								// Bind string value.
								this.Bind(textBox, "BoundValue", propertyName);

								FixComponentName(label, "lbl", propertyName);
								FixComponentName(textBox, "txt", propertyName);
							}
							break;
						case TypeCode.Boolean:
							{
								InputCheckBox checkBox = new InputCheckBox();
								if (prop.IsReadOnly)
								{
									checkBox.Enabled = false;
								}
								checkBox.Text = displayName;
								this._owner.Items.Add(checkBox);

								// Bind boolean value.
								this.Bind(checkBox, "BoundValue", propertyName);

								FixComponentName(checkBox, "chk", propertyName);
							}
							break;
						case TypeCode.Single:
						case TypeCode.Double:
						case TypeCode.Decimal:
							{
								InputLabel label = new InputLabel();
								label.Text = string.Format("{0}:", displayName);
								this._owner.Items.Add(label);

								InputNumericBox numericBox = new InputNumericBox();
								// Display as "N2"
								if (typeCode == TypeCode.Decimal)
								{
									numericBox.Format = "N2";
								}
								numericBox.Width = TextBoxMaxWidth;
								if (prop.IsReadOnly)
								{
									numericBox.ReadOnly = true;
								}
								this._owner.Items.Add(numericBox);

								// Bind numeric value.
								this.Bind(numericBox, "BoundValue", propertyName);

								FixComponentName(label, "lbl", propertyName);
								FixComponentName(numericBox, "num", propertyName);
							}
							break;
						case TypeCode.Int16:
						case TypeCode.UInt16:
						case TypeCode.Int32:
						case TypeCode.UInt32:
						case TypeCode.Int64:
						case TypeCode.UInt64:
							{
								InputLabel label = new InputLabel();
								label.Text = string.Format("{0}:", displayName);
								this._owner.Items.Add(label);

								InputNumericBox numericBox = new InputNumericBox();
								numericBox.Format = "0";
								numericBox.Width = TextBoxMaxWidth;
								if (prop.IsReadOnly)
								{
									numericBox.ReadOnly = true;
								}
								switch (typeCode)
								{
									case TypeCode.Int16:
										numericBox.Minimum = Convert.ToDecimal(short.MinValue);
										numericBox.Maximum = Convert.ToDecimal(short.MaxValue);
										break;
									case TypeCode.Int32:
										numericBox.Minimum = Convert.ToDecimal(int.MinValue);
										numericBox.Maximum = Convert.ToDecimal(int.MaxValue);
										break;
									case TypeCode.Int64:
										numericBox.Minimum = Convert.ToDecimal(long.MinValue);
										numericBox.Maximum = Convert.ToDecimal(long.MaxValue);
										break;
									case TypeCode.UInt16:
										numericBox.Minimum = Convert.ToDecimal(ushort.MinValue);
										numericBox.Maximum = Convert.ToDecimal(ushort.MaxValue);
										break;
									case TypeCode.UInt32:
										numericBox.Minimum = Convert.ToDecimal(uint.MinValue);
										numericBox.Maximum = Convert.ToDecimal(uint.MaxValue);
										break;
									case TypeCode.UInt64:
										numericBox.Minimum = Convert.ToDecimal(ulong.MinValue);
										numericBox.Maximum = Convert.ToDecimal(ulong.MaxValue);
										break;
								}
								this._owner.Items.Add(numericBox);

								// Bind numeric value.
								this.Bind(numericBox, "BoundValue", propertyName);

								FixComponentName(label, "lbl", propertyName);
								FixComponentName(numericBox, "num", propertyName);
							}
							break;
						case TypeCode.DateTime:
							{
								InputLabel label = new InputLabel();
								label.Text = string.Format("{0}:", displayName);
								this._owner.Items.Add(label);

								InputDatePicker datePicker = new InputDatePicker();
								datePicker.Width = NumericBoxMaxWidth;
								if (prop.IsReadOnly)
								{
									datePicker.Enabled = false;
								}
								this._owner.Items.Add(datePicker);

								// Bind date value.
								this.Bind(datePicker, "BoundValue", propertyName);

								FixComponentName(label, "lbl", propertyName);
								FixComponentName(datePicker, "dtp", propertyName);
							}
							break;
						default:
							{
								// Byte[] and object types are assumed to be image values,
								// So display a label and picture box.
								if (propertyType == typeof(byte[]) ||
									propertyType == typeof(object))
								{
									InputLabel label = new InputLabel();
									label.Text = string.Format("{0}:", displayName);
									this._owner.Items.Add(label);

									InputImage image = new InputImage();
									image.Width = ImageSize;
									image.Height = ImageSize;
									this._owner.Items.Add(image);

									// Bind image value.
									this.Bind(image, "BoundValue", propertyName);

									FixComponentName(label, "lbl", propertyName);
									FixComponentName(image, "img", propertyName);
								}
							}
							break;
					}
				}
			}
		}

		// Set up binding of given component with property.
		// Adds binding to component.
		private void Bind(InputComponent component, string indexPath,
			string dataMember)
		{
			string dm = this._owner.DataMember;
			if (!String.IsNullOrEmpty(dm))
			{
				dataMember = dm + "." + dataMember;
			}
			component.DataBindings.Add(new Binding(indexPath,
				this._owner.DataSource, dataMember, true));
		}

		// Split camel case into component words.
		private static string SplitCamelCase(string source)
		{
			for (int i = 0; i < (source.Length - 1); i++)
			{
				// Lower case letter followed by upper case letter.
				if (Char.IsLower(source[i])
					&& Char.IsUpper(source[i + 1]))
				{
					source = string.Format("{0} {1}", source.Substring(0, i + 1),
						source.Substring(i + 1));
				}
				else if (source[i] == '_')
				{
					source = string.Format("{0} {1}", source.Substring(0, i),
						source.Substring(i + 1));
				}
			}
			return source;
		}

		private void FixComponentName(InputComponent component,
			string typePrefix, string basis)
		{
			// Create a valid component name from text.
			ISite site = component.Site;
			if (site != null)
			{
				// Remove spaces from basis.
				basis = basis.Replace(' ', '_');

				// Try to give it "txtFieldName" as a name.
				string name = typePrefix + basis;

				// If that name fails, try "txtFieldName1", "txtFieldName2" and so on.
				if (site.Container.Components[name] == null)
				{
					site.Name = name;
				}
				else
				{
					for (int i = 1; ; i++)
					{
						name = string.Format("{0}{1}{2}", typePrefix, basis, i);
						if (site.Container.Components[name] == null)
						{
							site.Name = name;
							break;
						}
					}
				}
			}
		}

		// Update accelerator keys.
		private void UpdateAccelerators()
		{
			// Get the accelerator table of the form.
			InputUtil.AcceleratorTable forAccelerators = InputUtil.GetFormAccelerators(this._owner, false);

			// Process the input panel's items.
			foreach (InputComponent item in this._owner.Items)
			{
				if (item is IChangeNotifier)
				{
					bool isHtmlLabel = (item is InputHtmlLabel);
					item.Text = InputUtil.AddAccelerator(item.Text, isHtmlLabel,
						forAccelerators);
					char accelChar = InputUtil.GetAccelerator(item.Text);
					if (accelChar != '\0')
					{
						forAccelerators[accelChar] = item;
					}
				}
			}
		}

		// Adjust label sizes.
		private void AdjustLabels()
		{
			int maxWidth = -1;

			foreach (InputComponent comp in this._owner.Items)
			{
				if (comp is InputLabel)
				{
					((InputLabel)comp).XInputElement.Repaint();
					maxWidth = Math.Max(maxWidth, ((InputLabel)comp).XInputElement.GetWidth() + 5);
				}
			}
			if (maxWidth > -1)
			{
				foreach (InputComponent item in this._owner.Items)
				{
					if (item is InputLabel)
					{
						item.Width = maxWidth;
						((InputLabel)item).XInputElement.UpdateDirty(true, false);
					}
				}
			}
		}

		#endregion Methods 
	}
}
