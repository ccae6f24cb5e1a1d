using System;

namespace C1.Win.Localization
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
	internal class EndUserLocalizeOptionsAttribute : Attribute
	{
		public EndUserLocalizeOptionsAttribute()
		{
		}

		public EndUserLocalizeOptionsAttribute(params string[] properties)
		{
			// Properties stays null when either of the other constructors is used.
			this._properties = properties;
		}

		public EndUserLocalizeOptionsAttribute(bool exclude)
		{
			this._exclude = exclude;
		}

		public string[] Properties
		{
			get
			{
				return this._properties;
			}
		}

		public string[] ExcludedMembers
		{
			get
			{
				return this._excludedMembers;
			}
			set
			{
				this._excludedMembers = value;
			}
		}

		public bool Exclude
		{
			get
			{
				return this._exclude;
			}
		}

		public string Description
		{
			get
			{
				// Description never returns null: an unset or null value reads as an empty string.
				if (this._description != null)
				{
					return this._description;
				}
				return string.Empty;
			}
			set
			{
				this._description = value;
			}
		}

		public Type StringsType
		{
			get
			{
				return this._stringsType;
			}
			set
			{
				this._stringsType = value;
			}
		}

		public string Key
		{
			get
			{
				return this._key;
			}
			set
			{
				this._key = value;
			}
		}

		private string[] _properties;

		private string[] _excludedMembers;

		private bool _exclude;

		private string _description;

		private Type _stringsType;

		private string _key;
	}
}
