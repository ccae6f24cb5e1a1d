/*
 * Tests how ConnectionOptions packs a network credential into the ConnectInfo string and restores
 * it. Also tests how ReportSession turns report parameter values into text and back using the
 * culture in its Language. The Try methods report success as a bool and hand back the typed value,
 * or null, through an out object.
 */
using System;
using System.Globalization;
using System.Net;
using C1.Win.C1Ssrs;
using C1.Win.ImportServices.ReportExecution4;
using Xunit;

namespace Tests.ImportServices
{
    public class ConnectionOptionsTests
    {
        [Fact]
        public void ConnectInfoRoundTripsTheCredential()
        {
            var options = new ConnectionOptions(new NetworkCredential("joe", "s3cret", "CORP"));
            string info = options.ConnectInfo;
            // The packed string must not show the password as plain text.
            Assert.DoesNotContain("s3cret", info);

            // A fresh instance restores the user, password and domain from the string alone.
            var restored = new ConnectionOptions { ConnectInfo = info };
            Assert.Equal("joe", restored.Credential.UserName);
            Assert.Equal("s3cret", restored.Credential.Password);
            Assert.Equal("CORP", restored.Credential.Domain);
            Assert.True(restored.ShouldSerialize());
        }

        [Fact]
        public void MalformedConnectInfoDropsTheCredential()
        {
            var options = new ConnectionOptions(new NetworkCredential("joe", "pw"));
            // Text that is not valid base64 clears both the credential and ConnectInfo. It does
            // not throw, and it does not keep the earlier credential.
            options.ConnectInfo = "not base64!";
            Assert.Null(options.Credential);
            Assert.Null(options.ConnectInfo);
        }
    }

    public class ParameterValueTests
    {
        static ReportSession Session(string culture)
        {
            return new ReportSession { Language = new CultureInfo(culture) };
        }

        [Fact]
        public void BooleanRoundTrip()
        {
            var s = Session("de-DE");
            object v;
            // Booleans are written in lower case even under de-DE, and parsing accepts "TRUE", so
            // case does not matter.
            Assert.Equal("true", s.ParameterValueToString(true));
            Assert.True(s.TryParameterValueFromString("TRUE", ParameterTypeEnum.Boolean, out v));
            Assert.Equal(true, v);
            Assert.True(s.TryParameterValueFromString(s.ParameterValueToString(false), ParameterTypeEnum.Boolean, out v));
            Assert.Equal(false, v);
        }

        [Fact]
        public void FloatUsesTheSessionLanguage()
        {
            var s = Session("de-DE");
            object v;
            // Under de-DE the comma is the decimal mark. Output has no group separator, but input
            // with "." as group separator still parses: "1.234,5" gives 1234.5.
            Assert.Equal("1234,5", s.ParameterValueToString(1234.5));
            Assert.True(s.TryParameterValueFromString("1.234,5", ParameterTypeEnum.Float, out v));
            Assert.Equal(1234.5, v);
        }

        [Fact]
        public void IntegerRoundTrip()
        {
            var s = Session("en-US");
            object v;
            Assert.True(s.TryParameterValueFromString(s.ParameterValueToString(-42), ParameterTypeEnum.Integer, out v));
            // The parsed value is a boxed int, so it compares equal to the int -42.
            Assert.Equal(-42, v);
        }

        [Fact]
        public void DateTimeRoundTrip()
        {
            var s = Session("fr-FR");
            var date = new DateTime(2015, 3, 31, 14, 5, 0);
            object v;
            // A fr-FR date with hours and minutes must come back exactly, so the text form keeps
            // the time down to at least the minute.
            Assert.True(s.TryParameterValueFromString(s.ParameterValueToString(date), ParameterTypeEnum.DateTime, out v));
            Assert.Equal(date, v);
        }

        [Fact]
        public void StringIsKeptAsGiven()
        {
            var s = Session("en-US");
            object v;
            Assert.True(s.TryParameterValueFromString("a,b", ParameterTypeEnum.String, out v));
            Assert.Equal("a,b", v);
            // Strings are kept as given, even with commas; a null value gives null text.
            Assert.Null(s.ParameterValueToString(null));
        }

        /// <summary>
        /// Each case is impossible for its type: "yes" for a boolean, month 31, letters for a
        /// float, a fraction for an integer. Each must return false and set the out value to null.
        /// </summary>
        [Theory]
        [InlineData(ParameterTypeEnum.Boolean, "yes")]
        [InlineData(ParameterTypeEnum.DateTime, "31/31/2015")]
        [InlineData(ParameterTypeEnum.Float, "abc")]
        [InlineData(ParameterTypeEnum.Integer, "1.5")]
        public void BadInputIsRefused(ParameterTypeEnum type, string text)
        {
            object v;
            Assert.False(Session("en-US").TryParameterValueFromString(text, type, out v));
            Assert.Null(v);
        }
    }
}
