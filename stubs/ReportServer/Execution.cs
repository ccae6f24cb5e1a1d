// Stand-in report server (not the real SQL Server Reporting Services): the state of one report
// execution (execution id, parameter values, toggled items, sorts) and what follows from it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace StandIn.ReportServer
{
    /// <summary>An error the server answers with a SOAP fault carrying the code.</summary>
    public class ReportServerException : Exception
    {
        public string Code;

        public ReportServerException(string code, string message)
            : base(message)
        {
            Code = code;
        }
    }

    public class Execution
    {
        public readonly string Id;
        public readonly ReportDefinition Report;
        public readonly DateTime ExecutionDateTime = DateTime.Now;
        public CultureInfo Culture = CultureInfo.InvariantCulture;
        /// <summary>Parameter values in invariant form; a null entry is a null value.</summary>
        public readonly Dictionary<string, List<string>> Values = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        public readonly HashSet<string> ToggledOn = new HashSet<string>();
        public readonly Dictionary<string, string> SortDirections = new Dictionary<string, string>();
        /// <summary>The page count is known once the report has been rendered.</summary>
        public bool Rendered;

        public Execution(ReportDefinition report)
        {
            Id = Guid.NewGuid().ToString("N").Substring(0, 24);
            Report = report;
            foreach (ParameterDefinition p in report.Parameters)
            {
                if (p.Defaults.Count > 0)
                    Values[p.Name] = p.Defaults.Select(d => Normalize(p, d, CultureInfo.InvariantCulture)).ToList();
            }
        }

        /// <summary>The pages the report has with the current parameter values, toggles and sorts.</summary>
        public List<PageDefinition> VisiblePages()
        {
            return Report.Pages.Where(IsVisible).ToList();
        }

        private bool IsVisible(PageDefinition page)
        {
            if (page.Param != null)
            {
                ParameterDefinition p = Report.FindParameter(page.Param);
                List<string> values;
                if (p == null || !Values.TryGetValue(p.Name, out values)
                    || !values.Contains(Parse(p, page.ParamValue, CultureInfo.InvariantCulture)))
                    return false;
            }
            if (page.Toggle != null && ToggledOn.Contains(page.Toggle) != page.ToggleOn)
                return false;
            if (page.Sort != null)
            {
                string direction;
                if (!SortDirections.TryGetValue(page.Sort, out direction))
                    direction = "None";
                if (direction != page.SortDirection)
                    return false;
            }
            return true;
        }

        /// <summary>1-based number of the first visible page with the id; 0 when none is visible.</summary>
        public int PageNumberOf(string pageId)
        {
            List<PageDefinition> pages = VisiblePages();
            int index = pages.FindIndex(p => p.Id == pageId);
            return index + 1;
        }

        public bool HasValue(ParameterDefinition p)
        {
            return Values.ContainsKey(p.Name);
        }

        /// <summary>Sets the values sent for parameters; values are read in <paramref name="culture"/>.</summary>
        public void SetValues(IEnumerable<KeyValuePair<string, string>> values, CultureInfo culture)
        {
            var set = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            foreach (var v in values)
            {
                ParameterDefinition p = Report.FindParameter(v.Key);
                if (p == null)
                    throw new ReportServerException("rsUnknownReportParameter",
                        string.Format("The report parameter '{0}' is not defined for this report.", v.Key));
                string value = Normalize(p, v.Value, culture);
                List<string> list;
                if (!set.TryGetValue(p.Name, out list))
                    set[p.Name] = list = new List<string>();
                if (!p.MultiValue)
                    list.Clear();
                list.Add(value);
            }
            foreach (var kv in set)
                Values[kv.Key] = kv.Value;
        }

        /// <summary>
        /// Checks a value against the parameter's type, nullability and valid values and returns it
        /// in invariant form.
        /// </summary>
        public static string Normalize(ParameterDefinition p, string text, CultureInfo culture)
        {
            if (text == null)
            {
                if (!p.Nullable)
                    throw new ReportServerException("rsParameterValueNullOrEmpty",
                        string.Format("The value provided for the report parameter '{0}' is not valid: the parameter is not nullable.", p.Name));
                return null;
            }

            string value = Parse(p, text, culture);
            if (value == null)
                throw new ReportServerException("rsReportParameterTypeMismatch",
                    string.Format("The value provided for the report parameter '{0}' is not valid for its type ({1}).", p.Name, p.Type));

            if (p.ValidValues.Count > 0
                && !p.ValidValues.Any(vv => Parse(p, vv.Key, CultureInfo.InvariantCulture) == value))
                throw new ReportServerException("rsInvalidReportParameter",
                    string.Format("The value provided for the report parameter '{0}' is not valid.", p.Name));
            return value;
        }

        /// <summary>The value in invariant form, or null when it is not one of the parameter's type.</summary>
        internal static string Parse(ParameterDefinition p, string text, CultureInfo culture)
        {
            string value = null;
            switch (p.Type)
            {
                case "Boolean":
                    bool b;
                    if (bool.TryParse(text.Trim(), out b))
                        value = b ? "true" : "false";
                    break;
                case "Integer":
                    int n;
                    if (int.TryParse(text, NumberStyles.Integer | NumberStyles.AllowThousands, culture, out n))
                        value = n.ToString(CultureInfo.InvariantCulture);
                    break;
                case "Float":
                    double d;
                    if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, culture, out d))
                        value = d.ToString("R", CultureInfo.InvariantCulture);
                    break;
                case "DateTime":
                    DateTime dt;
                    if (DateTime.TryParse(text, culture, DateTimeStyles.None, out dt))
                        value = dt.ToString("s", CultureInfo.InvariantCulture);
                    break;
                default:
                    value = text;
                    break;
            }
            return value;
        }

        /// <summary>Formats an invariant-form value in <paramref name="culture"/>, as values are sent back.</summary>
        public static string Format(ParameterDefinition p, string value, CultureInfo culture)
        {
            if (value == null)
                return null;
            switch (p.Type)
            {
                case "Integer":
                    return int.Parse(value, CultureInfo.InvariantCulture).ToString(culture);
                case "Float":
                    return double.Parse(value, CultureInfo.InvariantCulture).ToString(culture);
                case "DateTime":
                    return DateTime.Parse(value, CultureInfo.InvariantCulture).ToString(culture);
            }
            return value;
        }
    }
}
