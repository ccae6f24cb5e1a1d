/*
 * Holds the localizable UI texts of C1InputPanel as static getters, each asking StringsManager for
 * its text and giving an English literal as the default. Callers read properties such as
 * Strings.Misc.ValueOutOfBounds and then fill in any {n} placeholders themselves. UICulture
 * reports the culture the texts are meant for, and ResourceManager can be assigned from outside.
 * The two attribute classes at the end bind category and description texts of members to this same
 * Strings type.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using C1.Win.Localization;

namespace C1.Win.C1InputPanel.Localization
{
	/// <summary>
	/// Localizable strings of C1InputPanel; each text is looked up by its getter's name through
	/// StringsManager, the literal being the fallback text.
	/// </summary>
	[System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
	internal static class Strings
	{
		/// <summary>
		/// Public get and set with no initializer, so the value is null until some code assigns a
		/// manager.
		/// </summary>
		public static ResourceManager ResourceManager { get; set; }

		/// <summary>
		/// Read on every access from the current thread's UI culture, so a change of
		/// CultureInfo.CurrentUICulture shows up at once; there is no setter.
		/// </summary>
		public static CultureInfo UICulture
		{
			get { return CultureInfo.CurrentUICulture; }
		}

		/// <summary>
		/// Every getter here has the same shape, and the literal in each is the default text, which
		/// can hold {n} placeholders for string.Format.
		/// </summary>
		public static class Misc
		{
			public static string AddNew
			{
				// Inside a property getter, MethodInfo.GetCurrentMethod() returns that getter
				// itself (get_AddNew here), so StringsManager learns which property asked;
				// renaming a property changes what it receives, while the literal is left as it
				// was.
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Add new"); }
			}
			public static string ApplyChanges
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Apply changes"); }
			}
			public static string Button
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Button"); }
			}
			public static string CancelChanges
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Cancel changes"); }
			}
			public static string CheckBox
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "CheckBox"); }
			}
			public static string ComboBoxCollectionEditor
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "ComboBox Items Collection Editor"); }
			}
			public static string DefaultItem
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Item"); }
			}
			public static string Delete
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Delete"); }
			}
			public static string Edit
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Edit"); }
			}
			public static string Group
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Group"); }
			}
			public static string IncorrectPositionNumber
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Incorrect position number."); }
			}
			public static string Label
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Label"); }
			}
			public static string LoadXFromXML
			{
				// The {0} here and in similar texts is filled by the caller, for example
				// string.Format(Strings.Misc.LoadXFromXML, "C1InputPanel") gives "Load
				// C1InputPanel from XML" with the default text.
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Load {0} from XML"); }
			}
			public static string Menu
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Menu"); }
			}
			public static string MenuCollectionEditor
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Menu Items Collection Editor"); }
			}
			public static string MoveFirst
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Move first"); }
			}
			public static string MoveLast
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Move last"); }
			}
			public static string MoveNext
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Move next"); }
			}
			public static string MovePrevious
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Move previous"); }
			}
			public static string NextMonth
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Next month"); }
			}
			public static string NextYear
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Next year"); }
			}
			public static string NoArgumentInCountLabel
			{
				// The {0} inside this text is meant to be shown literally, so formatting it with
				// string.Format would replace it; a caller that shows it as is keeps the braces.
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "The count label format must contain the {0} argument."); }
			}
			public static string NoInputPanelInXML
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "The XML holds no C1InputPanel."); }
			}
			public static string OfX
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "of {0}"); }
			}
			public static string Option
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Option"); }
			}
			public static string PanelCollectionEditor
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "InputPanel Items Collection Editor"); }
			}
			public static string PopulateWithComponents
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Populate {0} with components"); }
			}
			public static string PreviousMonth
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Previous month"); }
			}
			public static string PreviousYear
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Previous year"); }
			}
			public static string ReloadData
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Reload data"); }
			}
			public static string SaveData
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Save data"); }
			}
			public static string SettingTextNotSupported
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Setting the Text property is not supported by this component."); }
			}
			public static string SplitButton
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "SplitButton"); }
			}
			public static string SplitButtonCollectionEditor
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "SplitButton Items Collection Editor"); }
			}
			public static string TodayX
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Today: {0}"); }
			}
			public static string UnknownComponentType
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Unknown component type: {0}."); }
			}
			public static string UnsupportedDataSource
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Unsupported data source."); }
			}
			public static string ValueOutOfBounds
			{
				// Needs three format arguments: string.Format with 150, 0 and 100 gives "The value
				// 150 is out of the range from 0 to 100." with the default text, and passing fewer
				// than three throws FormatException.
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "The value {0} is out of the range from {1} to {2}."); }
			}
			public static string ValueOutOfScope
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "The value is not in the list."); }
			}
		}
	}

	/// <summary>Category attribute of C1InputPanel members, localized through <see cref="Strings"/>.</summary>
	[AttributeUsage(AttributeTargets.All)]
	internal class C1CategoryAttribute : C1.Win.Localization.C1CategoryAttribute
	{
		/// <summary>
		/// Both constructors pass typeof(Strings) to the base together with the given texts; the
		/// one-argument form passes no separate key, only the category name.
		/// </summary>
		public C1CategoryAttribute(string categoryName) : base(typeof(Strings), categoryName) { }
		public C1CategoryAttribute(string key, string categoryName) : base(typeof(Strings), key, categoryName) { }
	}

	/// <summary>Description attribute of C1InputPanel members, localized through <see cref="Strings"/>.</summary>
	[AttributeUsage(AttributeTargets.All)]
	internal class C1DescriptionAttribute : C1.Win.Localization.C1DescriptionAttribute
	{
		/// <summary>
		/// Passes typeof(Strings) with the key and the default description to the base attribute.
		/// </summary>
		public C1DescriptionAttribute(string key, string description) : base(typeof(Strings), key, description) { }
	}
}
