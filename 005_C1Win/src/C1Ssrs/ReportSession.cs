/*
 * Holds one open Reporting Services report execution and drives it over two WCF SOAP channels, one
 * to the execution service and one to the reporting service. SetConnectionOptions must run first,
 * because it builds both channel factories. Open then loads a report, a drillthrough target or an
 * existing session, and caches its path, execution ID, parameters and default page layout for the
 * later calls to read. Rendering goes through a ReportFormat object, which builds the DeviceInfo
 * XML for the render request from a page range and a PageLayout in millimetres. Each remote call
 * creates a fresh channel and starts the asynchronous Begin/End pair. It then waits for either
 * completion or the cancellation token, aborts the channel on cancellation, and rewraps security
 * failures with the server and report path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;
using C1.Win.ImportServices.ReportExecution4;
using ReportExecution4 = C1.Win.ImportServices.ReportExecution4;
using ReportingService4 = C1.Win.ImportServices.ReportingService4;

namespace C1.Win.C1Ssrs
{
    /// <summary>
    /// Represents a connection to a SSRS report.
    /// </summary>
    [SuppressMessage("Microsoft.Code Analysis", "C1000")]
    public class ReportSession : ConnectionBase
    {
        /// <summary>
        /// Represents a rendering format for reports.
        /// </summary>
        [SuppressMessage("Microsoft.Code Analysis", "C1001")]
        public abstract class ReportFormat
        {
            /// <summary>
            /// Conversion ratio.
            /// </summary>
            internal const double MmPerInch = 25.4;

            /// <summary>
            /// RPL report format.
            /// </summary>
            public static readonly ReportFormat Rpl = new RplFormat();

            /// <summary>
            /// EMF report format.
            /// </summary>
            public static readonly ReportFormat Emf = new EmfFormat();

            /// <summary>
            /// PDF report format.
            /// </summary>
            public static readonly ReportFormat Pdf = new PdfFormat();

            /// <summary>
            /// RGDI report format.
            /// </summary>
            public static readonly ReportFormat Rgdi = new RgdiFormat();

            /// <summary>
            /// The constructor is internal, so only this assembly can add formats. Callers choose
            /// among the four shared static instances above, which hold only constant templates and
            /// can be reused across sessions.
            /// </summary>
            internal ReportFormat()
            {
            }

            /// <summary>
            /// Returns a device info string for rendering of the entire report.
            /// </summary>
            /// <param name="pageLayout">
            /// Specifies the page layout.
            /// </param>
            /// <param name="dpiX">
            /// Optionallly specifies the number of dots per inch in X direction.
            /// </param>
            /// <param name="dpiY">
            /// Optionallly specifies the number of dots per inch in Y direction.
            /// </param>
            /// <returns>
            /// A string value.
            /// </returns>
            internal abstract string GetDevInfoFullReport(PageLayout pageLayout, int? dpiX, int? dpiY);

            /// <summary>
            /// Returns a device info string for rendering of a range of pages.
            /// </summary>
            /// <param name="startPage">
            /// Specifies the first page in the range (1-based).
            /// </param>
            /// <param name="endPage">
            /// Specifies the last page in the range (1-based).
            /// </param>
            /// <param name="pageLayout">
            /// Specifies the page layout.
            /// </param>
            /// <param name="dpiX">
            /// Optionallly specifies the number of dots per inch in X direction.
            /// </param>
            /// <param name="dpiY">
            /// Optionallly specifies the number of dots per inch in Y direction.
            /// </param>
            /// <returns>
            /// A string value.
            /// </returns>
            internal abstract string GetDevInfoPageRange(int startPage, int endPage, PageLayout pageLayout, 
                int? dpiX, int? dpiY);

            /// <summary>
            /// Returns a device info string for page count determination.
            /// </summary>
            /// <param name="pageLayout">
            /// Specifies the page layout.
            /// </param>
            /// <returns>
            /// A string value.
            /// </returns>
            internal abstract string GetDevInfoPageCount(PageLayout pageLayout);

            /// <summary>
            /// Name of the rendering extension that GetContent and GetPageCount send as
            /// RenderRequest.Format. Each subclass returns a fixed value: RPL, IMAGE, PDF or RGDI.
            /// </summary>
            internal abstract string Format
            {
                get;
            }

            /// <summary>
            /// Returns a value indicating whether page count determination is supported.
            /// </summary>
            internal abstract bool PageCountSupported
            {
                get;
            }

            /// <summary>
            /// Converts a millimetre value to inches as text with exactly two decimals, using the
            /// invariant culture so that a comma-decimal locale cannot put commas into the
            /// DeviceInfo XML. For example, an A4 width of 210 mm gives 210 / 25.4 = 8.2677,
            /// written as "8.27", and a height of 297 mm gives "11.69".
            /// </summary>
            internal static string ToInch(double mmValue)
            {
                return (mmValue / MmPerInch).ToString("0.00", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Renders RPL one page per request and also supports page counting. It ignores the page
        /// layout and dpi entirely, because its DeviceInfo template carries only the page numbers.
        /// </summary>
        internal class RplFormat : ReportFormat
        {
            /// <summary>
            /// Template filled with StartPage and EndPage only. PageCountMode is Estimate here,
            /// whereas the image and PDF templates ask for Actual.
            /// </summary>
            private const string c_DevInfo = "<DeviceInfo>" +
                "<Toolbar>False</Toolbar>" +
                "<SecondaryStreams>Embedded</SecondaryStreams>" +
                "<StreamNames>False</StreamNames>" +
                "<PageCountMode>Estimate</PageCountMode>" +
                "<StartPage>{0}</StartPage>" +
                "<EndPage>{1}</EndPage>" +
                "<ErrorResponsiveAsXml>true</ErrorResponsiveAsXml>" +
                "<AllowNewSessions>false</AllowNewSessions>" +
                "<MeasureItems>True</MeasureItems>" +
                "</DeviceInfo>";

            /// <summary>
            /// Whole-report RPL rendering is refused. GetContent must therefore pass a positive
            /// pageCount below int.MaxValue, and the range check in GetDevInfoPageRange then
            /// narrows it to exactly one page.
            /// </summary>
            internal override string GetDevInfoFullReport(PageLayout pageLayout, int? dpiX, int? dpiY)
            {
                throw new NotSupportedException();
            }

            internal override string GetDevInfoPageRange(int startPage, int endPage, PageLayout pageLayout, int? dpiX, 
                int? dpiY)
            {
                // Only single-page requests are accepted. GetContent with startPageIndex 4 and
                // pageCount 1 yields 5 and 5 and passes, while pageCount 2 yields 5 and 6 and
                // throws ArgumentException.
                if (startPage != endPage)
                {
                    throw new ArgumentException();
                }
                return string.Format(c_DevInfo, startPage, endPage);
            }

            /// <summary>
            /// Fills both page numbers with 0. GetPageCount renders with this string, discards the
            /// rendered bytes and then reads NumPages from the execution info.
            /// </summary>
            internal override string GetDevInfoPageCount(PageLayout pageLayout)
            {
                return string.Format(c_DevInfo, 0, 0);
            }

            internal override string Format
            {
                get
                {
                    return "RPL";
                }
            }

            /// <summary>
            /// True, so GetPageCount goes on for RPL instead of throwing NotSupportedException.
            /// </summary>
            internal override bool PageCountSupported
            {
                get
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Common base for formats rendered through the IMAGE extension. A subclass only names the
        /// OutputFormat; this class fills page size, margins, columns and optional print dpi from
        /// the PageLayout.
        /// </summary>
        internal abstract class ImageFormat : ReportFormat
        {
            /// <summary>
            /// Placeholders {0} to {10} take the page range, the output format and the layout
            /// values, with the layout values in inches via ToInch. {11} receives the optional dpi
            /// fragment or an empty string.
            /// </summary>
            private const string c_DevInfo = "<DeviceInfo>" +
                "<StartPage>{0}</StartPage>" +
                "<EndPage>{1}</EndPage>" +
                "<OutputFormat>{2}</OutputFormat>" +
                "<PageWidth>{3}in</PageWidth>" +
                "<PageHeight>{4}in</PageHeight>" +
                "<MarginLeft>{5}in</MarginLeft>" +
                "<MarginTop>{6}in</MarginTop>" +
                "<MarginRight>{7}in</MarginRight>" +
                "<MarginBottom>{8}in</MarginBottom>" +
                "<Columns>{9}</Columns>" +
                "<ColumnSpacing>{10}in</ColumnSpacing>" +
                "<Toolbar>False</Toolbar>" +
                "{11}" +
                "<ErrorResponsiveAsXml>true</ErrorResponsiveAsXml>" +
                "<AllowNewSessions>false</AllowNewSessions>" +
                "<PageCountMode>Actual</PageCountMode>" +
                "<PersistStreams>True</PersistStreams>" +
                "</DeviceInfo>";

            /// <summary>
            /// Like RPL, image rendering is single-page only. A full-report request from GetContent
            /// (pageCount of 0 or less, or int.MaxValue) ends here with NotSupportedException.
            /// </summary>
            internal override string GetDevInfoFullReport(PageLayout pageLayout, int? dpiX, int? dpiY)
            {
                throw new NotSupportedException();
            }

            internal override string GetDevInfoPageRange(int startPage, int endPage, PageLayout pageLayout, int? dpiX,
                int? dpiY)
            {
                // Each call renders one image page; a range such as 3 to 4 throws
                // ArgumentException.
                if (startPage != endPage)
                {
                    throw new ArgumentException();
                }

                // Dpi elements are added only when both axes are supplied. If either dpiX or dpiY
                // is null, both are left out and the {11} slot stays empty.
                string dpi = string.Empty;
                if (dpiX.HasValue && dpiY.HasValue)
                {
                    dpi = string.Format("<PrintDpiX>{0}</PrintDpiX><PrintDpiY>{1}</PrintDpiY>",
                        dpiX.Value, dpiY.Value);
                }

                // Example with a PageLayout of 210 x 297 mm, 25.4 mm margins and one column:
                // PageWidth becomes 8.27in, PageHeight 11.69in, every margin 1.00in, Columns 1 and
                // ColumnSpacing 0.00in.
                var devInfo = string.Format(c_DevInfo, startPage, endPage, OutputFormat,
                    ToInch(pageLayout.PageWidth), ToInch(pageLayout.PageHeight), ToInch(pageLayout.MarginLeft),
                    ToInch(pageLayout.MarginTop), ToInch(pageLayout.MarginRight), ToInch(pageLayout.MarginBottom),
                    pageLayout.Columns, ToInch(pageLayout.ColumnSpacing), dpi);
                return devInfo;
            }
            
            internal override string GetDevInfoPageCount(PageLayout pageLayout)
            {
                throw new NotSupportedException();
            }

            internal override string Format
            {
                get
                {
                    return "IMAGE";
                }
            }

            /// <summary>
            /// False, so GetPageCount throws NotSupportedException for EMF before it would call
            /// GetDevInfoPageCount.
            /// </summary>
            internal override bool PageCountSupported
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Value written into the OutputFormat element of the template; EmfFormat supplies
            /// "emf".
            /// </summary>
            internal abstract string OutputFormat
            {
                get;
            }
        }

        /// <summary>
        /// Image format that asks the IMAGE extension for EMF pages. Everything else, including the
        /// single-page rule and the dpi handling, comes from ImageFormat.
        /// </summary>
        internal class EmfFormat : ImageFormat
        {
            internal override string OutputFormat
            {
                get
                {
                    return "emf";
                }
            }
        }

        /// <summary>
        /// The only format here that can render the whole report in one call. It sends page size,
        /// margins and columns but never dpi: its template has no dpi slot, and both dpi arguments
        /// are ignored.
        /// </summary>
        internal class PdfFormat : ReportFormat
        {
            /// <summary>
            /// Same layout slots as the image template minus OutputFormat and dpi, so the
            /// placeholder indices shift down by one compared with ImageFormat.
            /// </summary>
            private const string c_DevInfo = "<DeviceInfo>" +
                "<StartPage>{0}</StartPage>" +
                "<EndPage>{1}</EndPage>" +
                "<PageWidth>{2}in</PageWidth>" +
                "<PageHeight>{3}in</PageHeight>" +
                "<MarginLeft>{4}in</MarginLeft>" +
                "<MarginTop>{5}in</MarginTop>" +
                "<MarginRight>{6}in</MarginRight>" +
                "<MarginBottom>{7}in</MarginBottom>" +
                "<Columns>{8}</Columns>" +
                "<ColumnSpacing>{9}in</ColumnSpacing>" +
                "<Toolbar>False</Toolbar>" +
                "<ErrorResponsiveAsXml>true</ErrorResponsiveAsXml>" +
                "<AllowNewSessions>false</AllowNewSessions>" +
                "<PageCountMode>Actual</PageCountMode>" +
                "<PersistStreams>True</PersistStreams>" +
                "</DeviceInfo>";

            /// <summary>
            /// Passes 0 for both StartPage and EndPage instead of a real range. GetContent calls
            /// this when pageCount is 0 or less, or equals int.MaxValue.
            /// </summary>
            internal override string GetDevInfoFullReport(PageLayout pageLayout, int? dpiX, int? dpiY)
            {
                return string.Format(c_DevInfo, 0, 0,
                    ToInch(pageLayout.PageWidth), ToInch(pageLayout.PageHeight), ToInch(pageLayout.MarginLeft),
                    ToInch(pageLayout.MarginTop), ToInch(pageLayout.MarginRight), ToInch(pageLayout.MarginBottom),
                    pageLayout.Columns, ToInch(pageLayout.ColumnSpacing));
            }

            /// <summary>
            /// Unlike the RPL and image formats, any range is accepted, so startPageIndex 0 with
            /// pageCount 3 sends pages 1 to 3 in one PDF request.
            /// </summary>
            internal override string GetDevInfoPageRange(int startPage, int endPage, PageLayout pageLayout, int? dpiX,
                int? dpiY)
            {
                return string.Format(c_DevInfo, startPage, endPage,
                    ToInch(pageLayout.PageWidth), ToInch(pageLayout.PageHeight), ToInch(pageLayout.MarginLeft),
                    ToInch(pageLayout.MarginTop), ToInch(pageLayout.MarginRight), ToInch(pageLayout.MarginBottom),
                    pageLayout.Columns, ToInch(pageLayout.ColumnSpacing));
            }

            /// <summary>
            /// Page counting is not offered for PDF. PageCountSupported returns false, so
            /// GetPageCount throws before reaching this.
            /// </summary>
            internal override string GetDevInfoPageCount(PageLayout pageLayout)
            {
                throw new NotSupportedException();
            }

            internal override string Format
            {
                get
                {
                    return "PDF";
                }
            }

            internal override bool PageCountSupported
            {
                get
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Format for the RGDI extension. It uses the same device info text as RplFormat but,
        /// unlike RplFormat, accepts any page range without checking that start equals end.
        /// </summary>
        internal class RgdiFormat : ReportFormat
        {
            private const string c_DevInfo = "<DeviceInfo>" +
                "<Toolbar>False</Toolbar>" +
                "<SecondaryStreams>Embedded</SecondaryStreams>" +
                "<StreamNames>False</StreamNames>" +
                "<PageCountMode>Estimate</PageCountMode>" +
                "<StartPage>{0}</StartPage>" +
                "<EndPage>{1}</EndPage>" +
                "<ErrorResponsiveAsXml>true</ErrorResponsiveAsXml>" +
                "<AllowNewSessions>false</AllowNewSessions>" +
                "<MeasureItems>True</MeasureItems>" +
                "</DeviceInfo>";

            internal override string GetDevInfoFullReport(PageLayout pageLayout, int? dpiX, int? dpiY)
            {
                throw new NotSupportedException();
            }

            internal override string GetDevInfoPageRange(int startPage, int endPage, PageLayout pageLayout, int? dpiX,
                int? dpiY)
            {
                // Layout and dpi are ignored; only the 1-based page numbers reach the server.
                return string.Format(c_DevInfo, startPage, endPage);
            }

            internal override string GetDevInfoPageCount(PageLayout pageLayout)
            {
                // Same zero page numbers as the RPL page-count request; GetPageCount reads the
                // result back through NumPages.
                return string.Format(c_DevInfo, 0, 0);
            }

            internal override string Format
            {
                get
                {
                    return "RGDI";
                }
            }

            internal override bool PageCountSupported
            {
                get
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Address passed to the last successful Open. It stays null until Open has loaded the
        /// execution info, because it is assigned only after SetExecutionInfo returns.
        /// </summary>
        private ReportAddressBase _reportAddress;
        /// <summary>
        /// Report path as given by the server in the execution info. RefreshParameters uses it for
        /// the reporting-service call, and every SecurityException message after Open includes it.
        /// </summary>
        private string _reportPath;
        /// <summary>
        /// Server-side execution ID that every execution-service call after Open puts into its
        /// ExecutionHeader. Render, sort, toggle and navigation calls all target this one
        /// execution.
        /// </summary>
        private string _executionID;
        /// <summary>
        /// Parameter list from the last execution info. RefreshParameters updates its entries in
        /// place, while ApplyParameterValues replaces the whole list.
        /// </summary>
        private IList<ReportParameter> _parameters;
        /// <summary>
        /// Layout that SetExecutionInfo builds from the report's own page settings. GetContent and
        /// GetPageCount use it when the caller passes no layout.
        /// </summary>
        private PageLayout _defaultPageLayout;

        /// <summary>
        /// Factory for reporting-service channels, used only by RefreshParameters. It is null
        /// before SetConnectionOptions and after Dispose, and is guarded by lock(this) together
        /// with the execution factory.
        /// </summary>
        private ChannelFactory<ReportingService4.ReportingService2005SoapChannel> _reportingServiceFactory;
        /// <summary>
        /// Factory for the execution-service channels used by Open and by all render, parameter and
        /// navigation calls. It is replaced under the lock whenever the connection options change.
        /// </summary>
        private ChannelFactory<ReportExecutionServiceSoapChannel> _reportExecutionFactory;

        #region NonPublic
        /// <summary>
        /// Clears all per-report state but leaves the channel factories alone. After a failed Open,
        /// the session therefore shows no report, execution ID or parameters, rather than stale
        /// values from the previous report.
        /// </summary>
        private void Reset()
        {
            _reportAddress = null;
            _reportPath = null;
            _executionID = null;
            _parameters = null;
            _defaultPageLayout = null;
        }


        #region ChannelWrapper
        /// <summary>
        /// Creates one channel per call under lock(this), so it cannot race with
        /// SetConnectionOptions or Dispose swapping the factory. With no factory, the wrapper holds
        /// a null channel; callers check for that and turn it into OperationCanceledException, or
        /// into a null result in GetDocumentMap.
        /// </summary>
        private ChannelWrapper<ReportExecutionServiceSoapChannel> CreateReportExecution()
        {
            lock (this)
            {
                if (_reportExecutionFactory == null)
                {
                    return new ChannelWrapper<ReportExecutionServiceSoapChannel>(null);
                }
                else
                {
                    return new ChannelWrapper<ReportExecutionServiceSoapChannel>(_reportExecutionFactory.CreateChannel());
                }
            }
        }

        /// <summary>
        /// Same pattern as CreateReportExecution, applied to the reporting-service factory;
        /// RefreshParameters is its only caller in this class.
        /// </summary>
        private ChannelWrapper<ReportingService4.ReportingService2005SoapChannel> CreateReportingService()
        {
            lock (this)
            {
                if (_reportingServiceFactory == null)
                {
                    return new ChannelWrapper<ReportingService4.ReportingService2005SoapChannel>(null);
                }
                else
                {
                    return new ChannelWrapper<ReportingService4.ReportingService2005SoapChannel>(_reportingServiceFactory.CreateChannel());
                }
            }
        }
        #endregion

        /// <summary>
        /// Copies the session identity and parameters from the server's execution info and derives
        /// a single-column layout with no column spacing from the report's page settings. Margins
        /// and paper size pass through unchanged and are later fed to ToInch, so they are treated
        /// as millimetres.
        /// </summary>
        private void SetExecutionInfo(ExecutionInfo executionInfo)
        {
            _reportPath = executionInfo.ReportPath;
            _executionID = executionInfo.ExecutionID;
            _parameters = executionInfo.Parameters;
            _defaultPageLayout = new PageLayout()
            {
                Columns = 1,
                ColumnSpacing = 0,
                MarginLeft = executionInfo.ReportPageSettings.Margins.Left,
                MarginTop = executionInfo.ReportPageSettings.Margins.Top,
                MarginRight = executionInfo.ReportPageSettings.Margins.Right,
                MarginBottom = executionInfo.ReportPageSettings.Margins.Bottom,
                PageWidth = executionInfo.ReportPageSettings.PaperSize.Width,
                PageHeight = executionInfo.ReportPageSettings.PaperSize.Height,
            };
        }

        /// <summary>
        /// Converts an execution service parameter value to a reporting service parameter value.
        /// </summary>
        /// <param name="value">
        /// Specifies the parameter value.
        /// </param>
        /// <returns>
        /// Corresponding reporting service parameter value.
        /// </returns>
        public static ReportingService4.ParameterValue FromExecutionParameter(ReportExecution4.ParameterValue value)
        {
            // A null value gives null, so FromExecutionParameters keeps null elements in place
            // rather than failing on them.
            if (value == null)
            {
                return null;
            }
            // Only Label, Name and Value are carried over between the two generated service types.
            return new ReportingService4.ParameterValue()
            {
                Label = value.Label,
                Name = value.Name,
                Value = value.Value,
            };
        }

        /// <summary>
        /// Returns null, not an empty array, for a null or empty list, so the GetReportParameters
        /// request then carries no Values at all. A list of three values gives an array of three,
        /// mapped element by element.
        /// </summary>
        private static ReportingService4.ParameterValue[] FromExecutionParameters(IList<ReportExecution4.ParameterValue> values)
        {
            if (values == null || values.Count <= 0)
            {
                return null;
            }
            ReportingService4.ParameterValue[] res = new ReportingService4.ParameterValue[values.Count];
            for (int i = 0; i < values.Count; i++)
            {
                res[i] = FromExecutionParameter(values[i]);
            }
            return res;
        }

        /// <summary>
        /// Converts reporting service valid values to execution service valid values.
        /// </summary>
        /// <param name="validValues">
        /// Specifies the valid values.
        /// </param>
        /// <returns>
        /// Corresponding execution service valid values.
        /// </returns>
        public static ReportExecution4.ValidValue[] FromValidValues(ReportingService4.ValidValue[] validValues)
        {
            // A null or empty input yields null, so a parameter with no valid values ends up with
            // ValidValues null rather than an empty array.
            if (validValues == null || validValues.Length <= 0)
            {
                return null;
            }
            ReportExecution4.ValidValue[] res = new ReportExecution4.ValidValue[validValues.Length];
            for (int i = 0; i < res.Length; i++)
            {
                // Only Label and Value are copied into the execution-service type.
                res[i] = new ReportExecution4.ValidValue()
                {
                    Label = validValues[i].Label,
                    Value = validValues[i].Value,
                };
            }
            return res;
        }

        /// <summary>
        /// Converts a reporting service report parameter to an execution service report parameter.
        /// </summary>
        /// <param name="value">
        /// Specifies the report parameter.
        /// </param>
        /// <returns>
        /// Corresponding execution service report parameter.
        /// </returns>
        public static ReportExecution4.ReportParameter ToExecutionParameter(ReportingService4.ReportParameter value)
        {
            // A null value gives null, which lets ToExecutionParameters map arrays that hold null
            // entries.
            if (value == null)
            {
                return null;
            }
            // State and Type are cast between the two services' enums by underlying numeric value,
            // so the mapping holds only while both enums number their members the same way.
            // ValidValues goes through FromValidValues; all other members are assigned as they
            // are.
            return new ReportExecution4.ReportParameter()
            {
                DefaultValues = value.DefaultValues,
                DefaultValuesQueryBased = value.DefaultValuesQueryBased,
                DefaultValuesQueryBasedSpecified = value.DefaultValuesQueryBasedSpecified,
                Dependencies = value.Dependencies,
                ErrorMessage = value.ErrorMessage,
                MultiValue = value.MultiValue,
                MultiValueSpecified = value.MultiValueSpecified,
                Name = value.Name,
                Nullable = value.Nullable,
                NullableSpecified = value.NullableSpecified,
                Prompt = value.Prompt,
                PromptUser = value.PromptUser,
                PromptUserSpecified = value.PromptUserSpecified,
                QueryParameter = value.QueryParameter,
                QueryParameterSpecified = value.QueryParameterSpecified,
                State = (ParameterStateEnum)value.State,
                StateSpecified = value.StateSpecified,
                Type = (ParameterTypeEnum)value.Type,
                TypeSpecified = value.TypeSpecified,
                ValidValues = FromValidValues(value.ValidValues),
                ValidValuesQueryBased = value.ValidValuesQueryBased,
                ValidValuesQueryBasedSpecified = value.ValidValuesQueryBasedSpecified,
                AllowBlank = value.AllowBlank,
                AllowBlankSpecified = value.AllowBlankSpecified
            };
        }

        /// <summary>
        /// Converts reporting service report parameters to execution service report parameters.
        /// </summary>
        /// <param name="values">
        /// Specifies the report parameters.
        /// </param>
        /// <returns>
        /// Corresponding execution service report parameters.
        /// </returns>
        public static ReportExecution4.ReportParameter[] ToExecutionParameters(ReportingService4.ReportParameter[] values)
        {
            // Null or empty input returns null; otherwise the output keeps the input's length and
            // order.
            if (values == null || values.Length <= 0)
            {
                return null;
            }
            ReportExecution4.ReportParameter[] res = new ReportExecution4.ReportParameter[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                res[i] = ToExecutionParameter(values[i]);
            }
            return res;
        }
        #endregion

        #region ConnectionBase
        /// <summary>
        /// Disposes of the resources (other than memory) used by the connection.
        /// </summary>
        public override void Dispose()
        {
            // Takes the same lock as channel creation, so no channel is created from a factory
            // while it is being disposed. Afterwards both Create methods produce wrappers with
            // null channels.
            lock (this)
            {
                DisposeFactory(ref _reportingServiceFactory);
                DisposeFactory(ref _reportExecutionFactory);
            }
        }

        /// <summary>
        /// Sets connection options for the connection.
        /// </summary>
        /// <param name="reportServer">
        /// Specifies the report server.
        /// </param>
        /// <param name="connectionOptions">
        /// Specifies the connection options to use.
        /// </param>
        public override void SetConnectionOptions(string reportServer, ConnectionOptions connectionOptions)
        {
            // The base class handles the options first; the factories are then rebuilt under the
            // lock.
            base.SetConnectionOptions(reportServer, connectionOptions);

            lock (this)
            {
                // Existing factories are disposed before new ones are created, so channels made
                // after this call always use the new server address and credentials.
                DisposeFactory(ref _reportingServiceFactory);
                DisposeFactory(ref _reportExecutionFactory);

                // One binding instance is shared by both factories, so both services use the same
                // binding settings.
                var binding = CreateBinding();

                // The endpoint is the reportServer value joined by Combine with the service's
                // relative path constant. Credentials are set up right after the factory is
                // created, while the lock still prevents any channel from being made from it.
                _reportingServiceFactory = new ChannelFactory<ReportingService4.ReportingService2005SoapChannel>
                    (binding, new EndpointAddress(Combine(reportServer, c_ReportingService)));
                SetupClientCredentials(_reportingServiceFactory.Credentials);
                // The execution-service factory is built the same way. Because the lock is held
                // throughout, no caller can see one factory already replaced and the other still
                // old.
                _reportExecutionFactory = new ChannelFactory<ReportExecutionServiceSoapChannel>
                    (binding, new EndpointAddress(Combine(reportServer, c_ReportExecution)));
                SetupClientCredentials(_reportExecutionFactory.Credentials);
            }
        }
        #endregion

        /// <summary>
        /// Opens the report with the specified report address.
        /// </summary>
        /// <param name="reportAddress">
        /// Specifies the report address.
        /// </param>
        /// <param name="cancellationToken">
        /// Specifies the cancellation token.
        /// </param>
        public void Open(ReportAddressBase reportAddress, CancellationToken cancellationToken)
        {
            // State is cleared before the remote call, so if loading throws, the session is left
            // empty instead of pointing at the previous report.
            Reset();

            #region ExecutionInfo
            ExecutionInfo executionInfo = null;
            using (var channel = CreateReportExecution())
            {
                // A null channel means no factory exists (options never set, or already disposed);
                // this case is reported as cancellation.
                if (channel.Channel == null)
                {
                    throw new OperationCanceledException();
                }
                try
                {
                    #region ReportAddress
                    // The address type selects the server call. A plain report path loads a new
                    // execution; a drillthrough address loads a drillthrough target from an
                    // existing execution; a session address reattaches to an existing execution by
                    // its ID.
                    ReportAddress reportPath = reportAddress as ReportAddress;
                    if (reportPath != null)
                    {
                        // InitOperationContext opens a scope on the channel for this one request;
                        // the scope is disposed once the response has been read.
                        using (OperationContextScope scope = InitOperationContext(channel.Channel))
                        {
                            var loadReportRequest = new LoadReportRequest()
                            {
                                Report = CheckReportPath(reportPath.ReportPath),
                            };
                            // Every remote call in this class follows this shape: start the
                            // asynchronous request, and if it did not finish synchronously, wait
                            // on both its handle and the cancellation token. WaitAny returns the
                            // lowest signalled index, so if the reply and the cancellation arrive
                            // together, index 0 wins and the result is kept.
                            IAsyncResult result = channel.Channel.BeginLoadReport(loadReportRequest, null, null);
                            if (!result.CompletedSynchronously)
                            {
                                int waitResult = WaitHandle.WaitAny(new WaitHandle[] { result.AsyncWaitHandle, cancellationToken.WaitHandle });
                                // Index 1 means only the token fired. The channel is aborted so
                                // the pending request is dropped, and the
                                // OperationCanceledException passes through the catch below.
                                if (waitResult == 1)
                                {
                                    channel.Abort();
                                    throw new OperationCanceledException();
                                }
                            }
                            // EndLoadReport returns the response or rethrows any fault from the
                            // server, which then reaches the catch.
                            LoadReportResponse response = channel.Channel.EndLoadReport(result);
                            executionInfo = response.executionInfo;
                        }
                    }
                    #endregion ReportAddress
                    else
                    {
                        #region ReportAddress
                        DrillthroughReportAddress drilldownAddress =
                            reportAddress as DrillthroughReportAddress;
                        if (drilldownAddress != null)
                        {
                            using (OperationContextScope scope = InitOperationContext(channel.Channel))
                            {
                                // The drillthrough request names the source execution by its ID,
                                // plus the drillthrough item within it. The execution info in the
                                // response is stored as this session's state.
                                var loadDrillthroughTargetRequest = new LoadDrillthroughTargetRequest()
                                {
                                    ExecutionHeader = new ExecutionHeader()
                                    {
                                        ExecutionID = drilldownAddress.ExecutionID
                                    },
                                    DrillthroughID = drilldownAddress.DrillthroughID
                                };
                                IAsyncResult result = channel.Channel.BeginLoadDrillthroughTarget(loadDrillthroughTargetRequest, null, null);
                                if (!result.CompletedSynchronously)
                                {
                                    int waitResult = WaitHandle.WaitAny(new WaitHandle[] { result.AsyncWaitHandle, cancellationToken.WaitHandle });
                                    if (waitResult == 1)
                                    {
                                        channel.Abort();
                                        throw new OperationCanceledException();
                                    }
                                }
                                LoadDrillthroughTargetResponse response = channel.Channel.EndLoadDrillthroughTarget(result);
                                executionInfo = response.ExecutionInfo;
                            }
                        }
                        #endregion ReportAddress
                        else
                        {
                            #region ReportAddress
                            SessionReportAddress sessionAddress =
                                reportAddress as SessionReportAddress;
                            if (sessionAddress != null)
                            {
                                using (OperationContextScope scope = InitOperationContext(channel.Channel))
                                {
                                    // Reattaches to an existing execution: the session ID is sent
                                    // as the ExecutionID, together with an empty
                                    // TrustedUserHeader.
                                    var getExecutionInfoRequest = new GetExecutionInfoRequest()
                                    {
                                        ExecutionHeader = new ExecutionHeader()
                                        {
                                            ExecutionID = sessionAddress.SessionID,
                                        },
                                        TrustedUserHeader = new TrustedUserHeader()
                                    };
                                    IAsyncResult result = channel.Channel.BeginGetExecutionInfo(getExecutionInfoRequest, null, null);
                                    if (!result.CompletedSynchronously)
                                    {
                                        int waitResult = WaitHandle.WaitAny(new WaitHandle[] { result.AsyncWaitHandle, cancellationToken.WaitHandle });
                                        if (waitResult == 1)
                                        {
                                            channel.Abort();
                                            throw new OperationCanceledException();
                                        }
                                    }
                                    var response = channel.Channel.EndGetExecutionInfo(result);
                                    executionInfo = response.executionInfo;
                                }
                            }
                            #endregion ReportAddress
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions that IsSecurityException recognises are rewrapped, with the
                    // server and address as the message and the original as the inner exception.
                    // All others, including cancellation, are rethrown with their stack intact.
                    if (IsSecurityException(ex))
                    {
                        throw new SecurityException(Combine(ReportServer, reportAddress.ToString()), ex);
                    }
                    throw;
                }
            }
            #endregion ExecutionInfo

            // Reached only when the call succeeded. The address is stored last, so ReportAddress
            // stays null if SetExecutionInfo throws.
            SetExecutionInfo(executionInfo);
            _reportAddress = reportAddress;
        }

        /// <summary>
        /// Refreshes report parameters using the specified parameter values.
        /// </summary>
        /// <param name="values">
        /// Specifies the parameter values.
        /// </param>
        /// <param name="cancellationToken">
        /// Specifies the cancellation token.
        /// </param>
        public void RefreshParameters(IList<ParameterValue> values, CancellationToken cancellationToken)
        {
            ReportingService4.ReportParameter[] parameters;
            using (var channel = CreateReportingService())
            {
                if (channel.Channel == null)
                {
                    throw new OperationCanceledException();
                }
                try
                {
                    #region GetParameters
                    using (OperationContextScope scope = InitOperationContext(channel.Channel))
                    {
                        // Asks the reporting service, not the execution service, for the report's
                        // parameters evaluated for rendering with the given values. It needs
                        // _reportPath from a prior Open.
                        var getParametersRequest = new ReportingService4.GetReportParametersRequest()
                        {
                            Report = CheckReportPath(_reportPath),
                            ForRendering = true,
                            Values = FromExecutionParameters(values),
                        };
                        IAsyncResult result = channel.Channel.BeginGetReportParameters(getParametersRequest, null, null);
                        if (!result.CompletedSynchronously)
                        {
                            int waitResult = WaitHandle.WaitAny(new WaitHandle[] { result.AsyncWaitHandle, cancellationToken.WaitHandle });
                            if (waitResult == 1)
                            {
                                channel.Abort();
                                throw new OperationCanceledException();
                            }
                        }
                        ReportingService4.GetReportParametersResponse response = channel.Channel.EndGetReportParameters(result);
                        parameters = response.Parameters;
                    }
                    #endregion GetParameters
                }
                catch (Exception ex)
                {
                    if (IsSecurityException(ex))
                    {
                        // Same wrapping as in Open, but the message names the report path instead
                        // of the address.
                        throw new SecurityException(Combine(ReportServer, _reportPath), ex);
                    }
                    throw;
                }
            }
            {
                // Results are merged into the existing parameter objects instead of replacing the
                // list, so references obtained from Parameters stay current. Names match
                // case-insensitively with ordinal comparison. A returned parameter with no match
                // in _parameters is skipped, and only the first match is updated.
                for (int i = 0; i < parameters.Length; i++)
                {
                    var src = parameters[i];
                    var dst = _parameters.FirstOrDefault(p => string.Compare(p.Name, src.Name, StringComparison.OrdinalIgnoreCase) == 0);
                    if (dst != null)
                    {
                        // Every descriptive field is copied except Name, which is the match key.
                        // State and Type are cast between the two services' enums by numeric
                        // value.
                        dst.AllowBlank = src.AllowBlank;
                        dst.AllowBlankSpecified = src.AllowBlankSpecified;
                        dst.DefaultValues = src.DefaultValues;
                        dst.DefaultValuesQueryBased = src.DefaultValuesQueryBased;
                        dst.DefaultValuesQueryBasedSpecified = src.DefaultValuesQueryBasedSpecified;
                        dst.Dependencies = src.Dependencies;
                        dst.ErrorMessage = src.ErrorMessage;
                        dst.MultiValue = src.MultiValue;
                        dst.MultiValueSpecified = src.MultiValueSpecified;
                        dst.Nullable = src.Nullable;
                        dst.NullableSpecified = src.NullableSpecified;
                        dst.Prompt = src.Prompt;
                        dst.PromptUser = src.PromptUser;
                        dst.PromptUserSpecified = src.PromptUserSpecified;
                        dst.QueryParameter = src.QueryParameter;
                        dst.QueryParameterSpecified = src.QueryParameterSpecified;
                        dst.State = (ParameterStateEnum)src.State;
                        dst.StateSpecified = src.StateSpecified;
                        dst.Type = (ParameterTypeEnum)src.Type;
                        dst.TypeSpecified = src.TypeSpecified;
                        // Valid values change type between the services, so they go through
                        // FromValidValues; an empty list becomes null.
                        dst.ValidValues = FromValidValues(src.ValidValues);
                        dst.ValidValuesQueryBased = src.ValidValuesQueryBased;
                        dst.ValidValuesQueryBasedSpecified = src.ValidValuesQueryBasedSpecified;
                    }
                }
            }
        }

        /// <summary>
        /// Applies specified parameter values.
        /// </summary>
        /// <param name="values">
        /// Specifies the parameter values.
        /// </param>
        /// <param name="cancellationToken">
        /// Specifies the cancellation token.
        /// </param>
        public void ApplyParameterValues(ParameterValue[] values, CancellationToken cancellationToken)
        {
            ReportExecution4.ReportParameter[] report;
            using (var channel = CreateReportExecution())
            {
                if (channel.Channel == null)
                {
                    throw new OperationCanceledException();
                }
                try
                {
                    #region SetExecutionParameters
                    using (OperationContextScope scope = InitOperationContext(channel.Channel))
                    {
                        // Sets the values on the server execution identified by _executionID;
                        // ParameterLanguage is taken from ActualLanguage.Name.
                        var setExecutionParametersRequest = new SetExecutionParametersRequest()
                        {
                            ExecutionHeader = new ExecutionHeader()
                            {
                                ExecutionID = _executionID,
                            },
                            ParameterLanguage = ActualLanguage.Name,
                            Parameters = values,
                        };
                        IAsyncResult result = channel.Channel.BeginSetExecutionParameters(setExecutionParametersRequest, null, null);
                        if (!result.CompletedSynchronously)
                        {
                            int waitResult = WaitHandle.WaitAny(new WaitHandle[] { result.AsyncWaitHandle, cancellationToken.WaitHandle });
                            if (waitResult == 1)
                            {
                                channel.Abort();
                                throw new OperationCanceledException();
                            }
                        }
                        SetExecutionParametersResponse response = channel.Channel.EndSetExecutionParameters(result);
                        // The server returns the full parameter list as it stands after the values
                        // were applied.
                        report = response.executionInfo.Parameters;
                    }
                    #endregion SetExecutionParameters
                }
                catch (Exception ex)
                {
                    if (IsSecurityException(ex))
                    {
                        throw new SecurityException(Combine(ReportServer, _reportPath), ex);
                    }
                    throw;
                }
            }
            // Replaces the list as a whole, unlike RefreshParameters, so ReportParameter objects
            // read earlier from Parameters are no longer the ones held. The assignment happens
            // only after the call succeeded.
            _parameters = report;
        }

        /// <summary>
        /// Returns the content of the specified pages of the report.
        /// </summary>
        /// <param name="startPageIndex">
        /// Specifies the first page (0-based).
        /// </param>
        /// <param name="pageCount">
        /// Specifies the number of pages.
        /// </param>
        /// <param name="format">
        /// Specifies the format of the output.
        /// </param>
        /// <param name="pageLayout">
        /// Specifies the page layout. If null, the <see cref="DefaultPageLayout"/> is used.
        /// </param>
        /// <param name="dpiX">
        /// Optionally specifies the number of dots per inch in X direction.
        /// </param>
        /// <param name="dpiY">
        /// Optionally specifies the number of dots per inch in Y direction.
        /// </param>
        /// <param name="cancellationToken">
        /// Specifies the cancellation token.
        /// </param>
        /// <returns>
        /// A byte string.
        /// </returns>
        public byte[] GetContent(int startPageIndex, int pageCount, ReportFormat format, PageLayout pageLayout,
            int? dpiX, int? dpiY, CancellationToken cancellationToken)
        {
            // A null layout falls back to the report's default. If Open has not set one either,
            // ArgumentException is thrown before any channel is created.
            if (pageLayout == null)
            {
                pageLayout = _defaultPageLayout;
            }
            if (pageLayout == null)
            {
                throw new ArgumentException();
            }

            string devInfo;
            using (var channel = CreateReportExecution())
            {
                if (channel.Channel == null)
                {
                    throw new OperationCanceledException();
                }
                try
                {
                    // A pageCount of 0 or less, or exactly int.MaxValue, asks for the whole
                    // report, which only PdfFormat supports; the others throw
                    // NotSupportedException. Otherwise the 0-based start becomes a 1-based
                    // inclusive range: startPageIndex 2 and pageCount 3 give pages 3 to 5.
                    if (pageCount <= 0 || pageCount == int.MaxValue)
                    {
                        devInfo = format.GetDevInfoFullReport(pageLayout, dpiX, dpiY);
                    }
                    else
                    {
                        devInfo = format.GetDevInfoPageRange(startPageIndex + 1,
                            startPageIndex + pageCount, pageLayout, dpiX, dpiY);
                    }

                    #region Render

                    using (OperationContextScope scope = InitOperationContext(channel.Channel))
                    {
                        // The same format object supplies both the extension name and the
                        // DeviceInfo string, so the two always belong together.
                        var renderRequest = new RenderRequest()
                        {
                            ExecutionHeader = new ExecutionHeader()
                            {
                                ExecutionID = _executionID,
                            },
                            Format = format.Format,
                            DeviceInfo = devInfo,
                        };

                        IAsyncResult result = channel.Channel.BeginRender(renderRequest, null, null);
                        if (!result.CompletedSynchronously)
                        {
                            int waitResult = WaitHandle.WaitAny(new WaitHandle[] { result.AsyncWaitHandle, cancellationToken.WaitHandle });
                            if (waitResult == 1)
                            {
                                channel.Abort();
                                throw new OperationCanceledException();
                            }
                        }
                        var response = channel.Channel.EndRender(result);
                        // The rendered bytes are returned exactly as the response delivers them,
                        // with no post-processing.
                        return response.Result;
                    }

                    #endregion Render
                }
                catch (Exception ex)
                {
                    if (IsSecurityException(ex))
                    {
                        throw new SecurityException(Combine(ReportServer, _reportPath), ex);
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns the content of the report.
        /// </summary>
        /// <param name="format">
        /// Specifies the format of the output.
        /// </param>
        /// <param name="deviceInfo">
        /// Specifies the device info string.
        /// </param>
        /// <param name="cancellationToken">
        /// Specifies the cancellation token.
        /// </param>
        /// <returns>
        /// A byte string.
        /// </returns>
        public byte[] GetContent(string format, string deviceInfo, CancellationToken cancellationToken)
        {
            // Passthrough overload: the caller supplies the extension name and the DeviceInfo text
            // directly. No layout check, page-range conversion or format restriction applies; only
            // _executionID comes from this session.
            using (var channel = CreateReportExecution())
            {
                if (channel.Channel == null)
                {
                    throw new OperationCanceledException();
                }
                try
                {
                    #region Render

                    using (OperationContextScope scope = InitOperationContext(channel.Channel))
                    {
                        var renderRequest = new RenderRequest()
                        {
                            ExecutionHeader = new ExecutionHeader()
                            {
                                ExecutionID = _executionID,
                            },
                            Format = format,
                            DeviceInfo = deviceInfo,
                        };

                        IAsyncResult result = channel.Channel.BeginRender(renderRequest, null, null);
                        if (!result.CompletedSynchronously)
                        {
                            int waitResult = WaitHandle.WaitAny(new WaitHandle[] { result.AsyncWaitHandle, cancellationToken.WaitHandle });
                            if (waitResult == 1)
                            {
                                channel.Abort();
                                throw new OperationCanceledException();
                            }
                        }
                        var response = channel.Channel.EndRender(result);
                        return response.Result;
                    }

                    #endregion Render
                }
                catch (Exception ex)
                {
                    if (IsSecurityException(ex))
                    {
                        throw new SecurityException(Combine(ReportServer, _reportPath), ex);
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Determines the number of pages in the current report.
        /// </summary>
        /// <param name="format">
        /// Specifies the format of report.
        /// </param>
        /// <param name="pageLayout">
        /// Specifies the page layout. 
        /// If null, the <see cref="DefaultPageLayout"/> property value is used.
        /// </param>
        /// <param name="cancellationToken">
        /// Specifies the cancellation token.
        /// </param>
        /// <returns>
        /// An integer value.
        /// </returns>
        public int GetPageCount(ReportFormat format, PageLayout pageLayout, CancellationToken cancellationToken)
        {
            // Checked first, so RPL and RGDI are the only formats shown here that go on; PDF and
            // EMF throw before any network work starts.
            if (!format.PageCountSupported)
            {
                throw new NotSupportedException();
            }

            // Same fallback to the default layout as in GetContent, even though the RPL and RGDI
            // page-count strings do not use the layout.
            if (pageLayout == null)
            {
                pageLayout = _defaultPageLayout;
            }
            if (pageLayout == null)
            {
                throw new ArgumentException();
            }

            // The channel is created only after the argument checks, so invalid input never opens
            // a connection.
            using (var channel = CreateReportExecution())
            {
                if (channel.Channel == null)
                {
                    throw new OperationCanceledException();
                }
                try
                {
                    #region Render

                    // Both calls share one channel and one operation scope. The render must finish
                    // before the execution info is read, because NumPages comes from that later
                    // response and not from the render.
                    using (OperationContextScope renderScope = InitOperationContext(channel.Channel))
                    {
                        var renderRequest = new RenderRequest()
                        {
                            ExecutionHeader = new ExecutionHeader()
                            {
                                ExecutionID = _executionID
                            },
                            Format = format.Format,
                            DeviceInfo = format.GetDevInfoPageCount(pageLayout),
                        };

                        IAsyncResult renderResult = channel.Channel.BeginRender(renderRequest, null, null);
                        if (!renderResult.CompletedSynchronously)
                        {
                            int waitResult = WaitHandle.WaitAny(new WaitHandle[] {renderResult.AsyncWaitHandle, cancellationToken.WaitHandle});
                            if (waitResult == 1)
                            {
                                channel.Abort();
                                throw new OperationCanceledException();
                            }
                        }
                        // The rendered bytes are discarded; only the render's effect on the server
                        // execution is needed here.
                        channel.Channel.EndRender(renderResult);

                        #region GetExecutionInfo
                        // No TrustedUserHeader is set here, unlike the GetExecutionInfo request in
                        // Open.
                        var getExecutionInfoRequest =
                            new GetExecutionInfoRequest()
                            {
                                ExecutionHeader = new ExecutionHeader()
                                {
                                    ExecutionID = _executionID,
                                },
                            };

                        IAsyncResult getInfoResult =
                            channel.Channel.BeginGetExecutionInfo(getExecutionInfoRequest, null, null);
                        if (!getInfoResult.CompletedSynchronously)
                        {
                            int waitResult = WaitHandle.WaitAny(new WaitHandle[] {getInfoResult.AsyncWaitHandle, cancellationToken.WaitHandle});
                            if (waitResult == 1)
                            {
                                channel.Abort();
                                throw new OperationCanceledException();
                            }
                        }
                        GetExecutionInfoResponse infoResponse =
                            channel.Channel.EndGetExecutionInfo(getInfoResult);

                        // NumPages is returned as the server reports it, with no conversion to a
                        // 0-based value.
                        int pageCount = infoResponse.executionInfo.NumPages;
                        return pageCount;
                        #endregion GetExecutionInfo
                    }

                    #endregion Render
                }
                catch (Exception ex)
                {
                    if (IsSecurityException(ex))
                    {
                        throw new SecurityException(Combine(ReportServer, _reportPath), ex);
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns the document map.
        /// </summary>
        /// <param name="cancellationToken">
        /// Specifies the cancellation token.
        /// </param>
        /// <returns>
        /// A <see cref="DocumentMapNode"/> value.
        /// </returns>
        public DocumentMapNode GetDocumentMap(CancellationToken cancellationToken)
        {
            // Unlike the other calls, a missing channel, a cancellation and an aborted
            // communication object all yield null instead of an exception. Only security failures
            // and other errors propagate.
            using (var channel = CreateReportExecution())
            {
                if (channel.Channel == null)
                {
                    return null;
                }
                try
                {
                    #region GetDocumentMap
                    using (OperationContextScope scope = InitOperationContext(channel.Channel))
                    {
                        var rootRequest =
                            new GetDocumentMapRequest()
                            {
                                ExecutionHeader = new ExecutionHeader()
                                {
                                    ExecutionID = _executionID,
                                },
                            };
                        IAsyncResult rootResult = channel.Channel.BeginGetDocumentMap(rootRequest, null, null);
                        if (!rootResult.CompletedSynchronously)
                        {
                            int waitResult = WaitHandle.WaitAny(new WaitHandle[] { rootResult.AsyncWaitHandle, cancellationToken.WaitHandle });
                            if (waitResult == 1)
                            {
                                channel.Abort();
                                // On cancellation, callers receive null rather than
                                // OperationCanceledException.
                                return null;
                            }
                        }
                        GetDocumentMapResponse rootResponse =
                            channel.Channel.EndGetDocumentMap(rootResult);
                        return rootResponse.result;
                    }
                    #endregion GetDocumentMap
                }
                catch (Exception ex)
                {
                    if (IsSecurityException(ex))
                    {
                        throw new SecurityException(Combine(ReportServer, _reportPath), ex);
                    }
                    else if (IsCommunicationObjectAbortedException(ex))
                    {
                        // Exceptions that IsCommunicationObjectAbortedException recognises are
                        // also turned into a null result.
                        return null;
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Performs the toggling of an item visibility.
        /// </summary>
        /// <param name="toggleID">
        /// Specifies the toggle request ID.
        /// </param>
        /// <param name="cancellationToken">
        /// Specifies the cancellation token.
        /// </param>
        /// <returns>
        /// True, if item is found; otherwise false.
        /// </returns>
        public bool ToggleItem(string toggleID, CancellationToken cancellationToken)
        {
            using (var channel = CreateReportExecution())
            {
                if (channel.Channel == null)
                {
                    throw new OperationCanceledException();
                }
                try
                {
                    #region ToggleItem
                    using (OperationContextScope toggleScope = InitOperationContext(channel.Channel))
                    {
                        // Targets the item identified by toggleID in the current execution.
                        var toggleRequest = new ToggleItemRequest()
                        {
                            ExecutionHeader = new ExecutionHeader()
                            {
                                ExecutionID = _executionID,
                            },
                            ToggleID = toggleID,
                        };
                        IAsyncResult toggleResult = channel.Channel.BeginToggleItem(toggleRequest, null, null);
                        if (!toggleResult.CompletedSynchronously)
                        {
                            int waitResult = WaitHandle.WaitAny(new WaitHandle[] { toggleResult.AsyncWaitHandle, cancellationToken.WaitHandle });
                            if (waitResult == 1)
                            {
                                channel.Abort();
                                throw new OperationCanceledException();
                            }
                        }
                        ToggleItemResponse toggleResponse =
                            channel.Channel.EndToggleItem(toggleResult);
                        // The response carries only the Found flag, which is returned as it is.
                        return toggleResponse.Found;
                    }
                    #endregion ToggleItem
                }
                catch (Exception ex)
                {
                    if (IsSecurityException(ex))
                    {
                        throw new SecurityException(Combine(ReportServer, _reportPath), ex);
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Performs the specified sorting operation.
        /// </summary>
        /// <param name="sortID">
        /// Specifies the sort request ID.
        /// </param>
        /// <param name="direction">
        /// Specifies the direction of sorting.
        /// </param>
        /// <param name="clear">
        /// Specifies whether the operation clears existing sorting.
        /// </param>
        /// <param name="cancellationToken">
        /// Specifies the cancellation token.
        /// </param>
        /// <returns>
        /// A <see cref="ReportPosition"/> value.
        /// </returns>
        public ReportPosition Sort(string sortID, SortDirectionEnum direction, bool clear, CancellationToken cancellationToken)
        {
            using (var channel = CreateReportExecution())
            {
                if (channel.Channel == null)
                {
                    throw new OperationCanceledException();
                }
                try
                {
                    #region SortResults
                    using (OperationContextScope renderScope = InitOperationContext(channel.Channel))
                    {
                        // Clear and Direction are passed straight through; the response names the
                        // item and page that the caller receives.
                        var sortRequest = new SortRequest()
                        {
                            ExecutionHeader = new ExecutionHeader()
                            {
                                ExecutionID = _executionID,
                            },
                            Clear = clear,
                            Direction = direction,
                            SortItem = sortID,
                        };
                        IAsyncResult sortResult = channel.Channel.BeginSort(sortRequest, null, null);
                        if (!sortResult.CompletedSynchronously)
                        {
                            int waitResult = WaitHandle.WaitAny(new WaitHandle[] { sortResult.AsyncWaitHandle, cancellationToken.WaitHandle });
                            if (waitResult == 1)
                            {
                                channel.Abort();
                                throw new OperationCanceledException();
                            }
                        }
                        SortResponse sortResponse =
                            channel.Channel.EndSort(sortResult);
                        // The server's 1-based page number becomes a 0-based index that matches
                        // startPageIndex in GetContent; page 3 gives index 2.
                        return new ReportPosition(sortResponse.ReportItem, sortResponse.PageNumber - 1);
                    }
                    #endregion SortResults
                }
                catch (Exception ex)
                {
                    if (IsSecurityException(ex))
                    {
                        throw new SecurityException(Combine(ReportServer, _reportPath), ex);
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Performs the navigation to the specified bookmark.
        /// </summary>
        /// <param name="bookmarkID">
        /// Specifies the bookmark ID.
        /// </param>
        /// <param name="cancellationToken">
        /// Specifies the cancellation token.
        /// </param>
        /// <returns>
        /// A <see cref="ReportPosition"/> value.
        /// </returns>
        public ReportPosition NavigateBookmark(string bookmarkID, CancellationToken cancellationToken)
        {
            using (var channel = CreateReportExecution())
            {
                if (channel.Channel == null)
                {
                    throw new OperationCanceledException();
                }
                try
                {
                    #region NavigateToBookmark
                    using (OperationContextScope renderScope = InitOperationContext(channel.Channel))
                    {
                        var navigateBookmarkRequest = new NavigateBookmarkRequest()
                        {
                            ExecutionHeader = new ExecutionHeader()
                            {
                                ExecutionID = _executionID,
                            },
                            BookmarkID = bookmarkID,
                        };
                        IAsyncResult sortResult = channel.Channel.BeginNavigateBookmark(navigateBookmarkRequest, null, null);
                        if (!sortResult.CompletedSynchronously)
                        {
                            int waitResult = WaitHandle.WaitAny(new WaitHandle[] { sortResult.AsyncWaitHandle, cancellationToken.WaitHandle });
                            if (waitResult == 1)
                            {
                                channel.Abort();
                                throw new OperationCanceledException();
                            }
                        }
                        NavigateBookmarkResponse navigateResponse = 
                            channel.Channel.EndNavigateBookmark(sortResult);
                        // Same 1-based to 0-based conversion as Sort, paired with the unique name
                        // the server returns for the bookmark target.
                        return new ReportPosition(navigateResponse.UniqueName, navigateResponse.PageNumber - 1);
                    }
                    #endregion NavigateToBookmark
                }
                catch (Exception ex)
                {
                    if (IsSecurityException(ex))
                    {
                        throw new SecurityException(Combine(ReportServer, _reportPath), ex);
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Performs the navigation to the specified document map.
        /// </summary>
        /// <param name="docMapID">
        /// Specifies the document map ID.
        /// </param>
        /// <param name="cancellationToken">
        /// Specifies the cancellation token.
        /// </param>
        /// <returns>
        /// A <see cref="ReportPosition"/> value.
        /// </returns>
        public ReportPosition NavigateDocumentMap(string docMapID, CancellationToken cancellationToken)
        {
            using (var channel = CreateReportExecution())
            {
                if (channel.Channel == null)
                {
                    throw new OperationCanceledException();
                }
                try
                {
                    #region NavigateDocumentMap
                    using (OperationContextScope renderScope = InitOperationContext(channel.Channel))
                    {
                        var navigateDocumentMapRequest = new NavigateDocumentMapRequest()
                        {
                            ExecutionHeader = new ExecutionHeader()
                            {
                                ExecutionID = _executionID,
                            },
                            DocMapID = docMapID,
                        };
                        IAsyncResult sortResult = channel.Channel.BeginNavigateDocumentMap(navigateDocumentMapRequest, null, null);
                        if (!sortResult.CompletedSynchronously)
                        {
                            int waitResult = WaitHandle.WaitAny(new WaitHandle[] { sortResult.AsyncWaitHandle, cancellationToken.WaitHandle });
                            if (waitResult == 1)
                            {
                                channel.Abort();
                                throw new OperationCanceledException();
                            }
                        }
                        NavigateDocumentMapResponse navigateResponse =
                            channel.Channel.EndNavigateDocumentMap(sortResult);
                        // The response is used only for its page number; the item name in the
                        // returned position is the docMapID the caller passed in.
                        return new ReportPosition(docMapID, navigateResponse.PageNumber - 1);
                    }
                    #endregion NavigateDocumentMap
                }
                catch (Exception ex)
                {
                    if (IsSecurityException(ex))
                    {
                        throw new SecurityException(Combine(ReportServer, _reportPath), ex);
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Checks whether the report path includes the directory separator character.
        /// </summary>
        /// <param name="reportPath">
        /// Specifies the report path.
        /// </param>
        /// <returns>
        /// A path with directory separator character at the beginning.
        /// </returns>
        public static string CheckReportPath(string reportPath)
        {
            // Ensures the path starts with AltDirectorySeparator, adding it once when absent. A
            // path that already starts with it is returned unchanged, so calling this twice gives
            // the same result. reportPath must not be null.
            if (reportPath.StartsWith(AltDirectorySeparator))
            {
                return reportPath;
            }
            return AltDirectorySeparator + reportPath;
        }

        #region Public
        /// <summary>
        /// Gets the report address used to open this session.
        /// </summary>
        public ReportAddressBase ReportAddress
        {
            // Null until Open succeeds, and cleared again by Reset at the start of each Open.
            get
            {
                return _reportAddress;
            }
        }

        /// <summary>
        /// Gets the report path.
        /// </summary>
        public string ReportPath
        {
            get
            {
                // The path as the server reported it, not necessarily the text given in the
                // address.
                return _reportPath;
            }
        }

        /// <summary>
        /// Gets the execution ID.
        /// </summary>
        public string ExecutionID
        {
            get
            {
                // Null until Open succeeds; sent in the ExecutionHeader of every later
                // execution-service request.
                return _executionID;
            }
        }

        /// <summary>
        /// Gets the report parameters.
        /// </summary>
        public IList<ReportParameter> Parameters
        {
            get
            {
                // Returns the live list, which RefreshParameters updates in place and
                // ApplyParameterValues replaces.
                return _parameters;
            }
        }

        /// <summary>
        /// Gets the default page layout of the report.
        /// </summary>
        public PageLayout DefaultPageLayout
        {
            get
            {
                // Null before Open; GetContent and GetPageCount use it in place of a null layout
                // argument.
                return _defaultPageLayout;
            }
        }
        #endregion Public
    }
}
