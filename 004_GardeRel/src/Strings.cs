/*
 * Serves the application's display text as static properties grouped in nested classes. Each
 * getter hands StringsManager the MethodBase of its own getter together with English fallback
 * text. The ResourceManager over the "GardeRel.Strings" resources is created on first access and
 * then reused.
 */
using System.Globalization;
using System.Reflection;
using System.Resources;
using C1.Win.Localization;

namespace GardeRel
{
    /// <summary>
    /// The application's strings: each comes from the resources when they hold it, else the text given here.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// Backing field for ResourceManager; null until that property is first read.
        /// </summary>
        private static ResourceManager s_ResourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                // The base name "GardeRel.Strings" is looked up among the resources embedded in
                // the assembly that declares Strings.
                if (s_ResourceManager == null)
                    s_ResourceManager = new ResourceManager("GardeRel.Strings", typeof(Strings).Assembly);
                return s_ResourceManager;
            }
        }

        /// <summary>
        /// Null until a caller sets it.
        /// </summary>
        public static CultureInfo UICulture { get; set; }

        public static class C1ChartPrimitive
        {
            /// <summary>
            /// MethodBase.GetCurrentMethod() inside a getter yields the accessor itself, here
            /// get_ChartHeader on Strings.C1ChartPrimitive, so each property passes its own
            /// identity instead of a hand-written key.
            /// </summary>
            public static string ChartHeader { get { return StringsManager.GetString(MethodBase.GetCurrentMethod(), "Sales by Quarter"); } }
            public static string ChartFooter { get { return StringsManager.GetString(MethodBase.GetCurrentMethod(), "Sample data"); } }
            public static string AxisX { get { return StringsManager.GetString(MethodBase.GetCurrentMethod(), "Quarter"); } }
            public static string AxisY { get { return StringsManager.GetString(MethodBase.GetCurrentMethod(), "Amount"); } }
            public static string Series0 { get { return StringsManager.GetString(MethodBase.GetCurrentMethod(), "North"); } }
            public static string Series1 { get { return StringsManager.GetString(MethodBase.GetCurrentMethod(), "South"); } }
            public static string Series2 { get { return StringsManager.GetString(MethodBase.GetCurrentMethod(), "East"); } }
            public static string Series3 { get { return StringsManager.GetString(MethodBase.GetCurrentMethod(), "West"); } }
        }

        public static class C1ReportDesignerPreview
        {
            public static string Caption { get { return StringsManager.GetString(MethodBase.GetCurrentMethod(), "C1ReportDesigner"); } }
            public static string Tooltip { get { return StringsManager.GetString(MethodBase.GetCurrentMethod(), "Report designer with a ribbon"); } }
        }
    }
}
