using System;

namespace C1.Win.Localization
{
	[AttributeUsage(AttributeTargets.All)]
	internal class C1DescriptionAttribute : System.ComponentModel.DescriptionAttribute
	{
		public C1DescriptionAttribute(Type stringsType, string key, string description)
		{
			if (string.IsNullOrEmpty(key))
			{
				throw new ArgumentNullException("key");
			}
			if (stringsType == null)
			{
				throw new ArgumentException("stringsType");
			}
			this._stringsType = stringsType;
			this._key = key;
			this.DescriptionValue = description;
		}

		public override string Description
		{
			get
			{
				// The text is looked up on every read and not cached. A null or empty result falls
				// back to the key itself, not to the stored description.
				string customString = StringsManager.GetCustomString(this._stringsType, "Attributes.Description."+this._key, this.DescriptionValue);
				if (!string.IsNullOrEmpty(customString))
				{
					return customString;
				}
				return this._key;
			}
		}

		private Type _stringsType;

		private string _key;
	}
}
