/*
 * Pins down with xUnit how TelemetryParser reads a whitespace-separated message: which field each
 * getter returns, that a comma parses like a decimal point, and which exceptions short or
 * non-numeric input raises.
 */
using System;
using System.Globalization;
using ServerApp;
using Xunit;

namespace ServerApp.Tests
{
    public class TelemetryParserTests
    {
        // Fields 3-6 hold 99, which no getter returns; a newline splits the fields too.
        private const string Message = "55.75 37,6 271.5 99 99 99 99\n640 480,5 250 -3.5 120 -1,25 1500 15 0.2";

        [Fact]
        public void ReadsGpsPositionAndCompass()
        {
            // The first three fields give GPSX, GPSY and COMPASS, and "37,6" is expected as 37.6.
            Assert.Equal(55.75f, TelemetryParser.GetGPSX(Message));
            Assert.Equal(37.6f, TelemetryParser.GetGPSY(Message));
            Assert.Equal(271.5f, TelemetryParser.GetCOMPASS(Message));
        }

        [Fact]
        public void ReadsPixelPosition()
        {
            // X and Y come from the first two fields after the newline, skipping the four 99
            // fields.
            Assert.Equal(640f, TelemetryParser.GetX(Message));
            Assert.Equal(480.5f, TelemetryParser.GetY(Message));
        }

        [Fact]
        public void ReadsFlightInstruments()
        {
            // The remaining fields feed these getters in order, so the last one, 0.2, is Slide.
            Assert.Equal(250f, TelemetryParser.GetIAS(Message));
            Assert.Equal(-3.5f, TelemetryParser.GetPITCH(Message));
            Assert.Equal(120f, TelemetryParser.GetRALT(Message));
            Assert.Equal(-1.25f, TelemetryParser.GetVSP(Message));
            Assert.Equal(1500f, TelemetryParser.GetAltBar(Message));
            Assert.Equal(15f, TelemetryParser.GetBank(Message));
            Assert.Equal(0.2f, TelemetryParser.GetSlide(Message));
        }

        [Fact]
        public void ReadsDotAndCommaAlikeUnderEnUs()
        {
            // Changing the current culture leaks into later tests on the same thread, so it is
            // saved here and restored in finally even when an assertion fails.
            CultureInfo saved = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("en-US");
                // Under en-US, "12,5" is expected to read as 12.5, just like "12.5", and not as
                // 125.
                Assert.Equal(12.5f, TelemetryParser.GetGPSX("12.5"));
                Assert.Equal(12.5f, TelemetryParser.GetGPSX("12,5"));
            }
            finally
            {
                CultureInfo.CurrentCulture = saved;
            }
        }

        [Fact]
        public void ThrowsOnShortMessageOrNonNumber()
        {
            // "1 2 3" holds three fields, fewer than Slide needs, so an index exception is
            // expected; "abc" in the GPSX field should raise FormatException.
            Assert.Throws<IndexOutOfRangeException>(() => TelemetryParser.GetSlide("1 2 3"));
            Assert.Throws<FormatException>(() => TelemetryParser.GetGPSX("abc 2 3"));
        }
    }
}
