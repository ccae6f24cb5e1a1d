/*
 * An attribute for any target that keeps one constructor string and returns it unchanged from a
 * read-only property.
 */
namespace C1.Util.Licensing {
	using System;
	using System.Reflection;

	[AttributeUsage(AttributeTargets.All, Inherited = false)]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	internal class C1AboutNameAttribute : Attribute {
		private string _aboutName;
		public C1AboutNameAttribute(string aboutName) {
			_aboutName = aboutName;
		}

		public string AboutName {
			get {
				return _aboutName;
			}
		}
	}
}
