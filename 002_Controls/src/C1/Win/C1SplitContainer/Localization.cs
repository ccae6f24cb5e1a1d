/*
 * Supplies the split container's localizable tooltip texts, and the category and description
 * attributes that read their text through these strings.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using C1.Win.Localization;

namespace C1.Win.C1SplitContainer.Localization
{
    /// <summary>
    /// Localizable strings of C1SplitContainer; each text is looked up by its getter's name through
    /// StringsManager, the literal being the fallback text.
    /// </summary>
    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
    internal static class Strings
    {
        /// <summary>
        /// Settable from outside and not assigned here.
        /// </summary>
        public static ResourceManager ResourceManager { get; set; }

        public static CultureInfo UICulture
        {
            // Always the current UI culture; no culture is stored.
            get { return CultureInfo.CurrentUICulture; }
        }

        public static class ToolTips
        {
            public static string CloseButton
            {
                // GetCurrentMethod returns this getter, which StringsManager uses as the lookup.
                get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Close"); }
            }
            public static string Collapsed
            {
                // The {0} placeholder is left in the text for the caller to format.
                get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Expand {0}"); }
            }
            public static string Collapsing
            {
                get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Collapse {0}"); }
            }
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    internal class C1CategoryAttribute : C1.Win.Localization.C1CategoryAttribute
    {
        /// <summary>
        /// Binds the category lookup to the Strings class.
        /// </summary>
        public C1CategoryAttribute(string categoryName) : base(typeof(Strings), categoryName) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    internal class C1DescriptionAttribute : C1.Win.Localization.C1DescriptionAttribute
    {
        /// <summary>
        /// The key selects the entry, and description is passed along with it.
        /// </summary>
        public C1DescriptionAttribute(string key, string description) : base(typeof(Strings), key, description) { }
    }
}
