/*
 * Supplies a property-grid category name by looking it up for a strings type under
 * "Attributes.Category." plus the base category value, and caches the result in this instance.
 */
using System;

namespace C1.Win.Localization
{
	[AttributeUsage(AttributeTargets.All)]
	internal class C1CategoryAttribute : System.ComponentModel.CategoryAttribute
	{
		public C1CategoryAttribute(Type stringsType, string categoryName) : base(categoryName)
		{
			if (stringsType == null)
			{
				throw new ArgumentException("stringsType");
			}
			this._stringsType = stringsType;
		}

		public C1CategoryAttribute(Type stringsType, string key, string categoryName) : base(key)
		{
			if (stringsType == null)
			{
				throw new ArgumentException("stringsType");
			}
			this._stringsType = stringsType;
			this._defaultValue = categoryName;
		}

		protected override string GetLocalizedString(string value)
		{
			if (this._value != null)
			{
				return this._value;
			}
			// The key suffix is the string passed to the base constructor: the category name in
			// the first constructor, or the key in the second, where categoryName becomes the
			// default.
			this._value = StringsManager.GetCustomString(this._stringsType, "Attributes.Category." + value, this._defaultValue);
			if (this._value == null)
			{
				this._value = (base.GetLocalizedString(value) ?? value);
			}
			return this._value;
		}

		private Type _stringsType;

		private string _value;

		private string _defaultValue;
	}
}
