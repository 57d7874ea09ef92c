/*
 * Checks that the Tools.Tools helpers turn null, empty or boxed values into int, double, string or
 * DateTime, and what they throw on text that is not a number. The constructor sets the thread
 * culture to en-US, which fixes how decimal text and month-first dates are parsed.
 */
using System;
using System.Globalization;
using System.Threading;
using Xunit;

namespace BackEnd.Tests
{
    public class ToolsTests
    {
        public ToolsTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        }

        [Fact]
        public void MissingValuesGiveZeroOrEmptyAndNumericTextGivesTheNumber()
        {
            Assert.Equal(0, Tools.Tools.IifInt((object)null));
            Assert.Equal(0, Tools.Tools.IifInt((string)null));
            Assert.Equal(0, Tools.Tools.IifInt(string.Empty));
            Assert.Equal(42, Tools.Tools.IifInt("42"));
            // A boxed double of 7.0 converts to the int 7.
            Assert.Equal(7, Tools.Tools.IifInt((object)7.0));
            Assert.Equal(0d, Tools.Tools.IifDbl((object)null));
            Assert.Equal(0d, Tools.Tools.IifDbl((string)null));
            Assert.Equal(0d, Tools.Tools.IifDbl(string.Empty));
            Assert.Equal(2.5, Tools.Tools.IifDbl("2.5"));
            // 2.5 is exact in float, so widening it gives exactly the double 2.5.
            Assert.Equal(2.5, Tools.Tools.IifDbl((object)2.5f));
            Assert.Equal(string.Empty, Tools.Tools.IifStr(null));
            Assert.Equal("12", Tools.Tools.IifStr(12));
        }

        [Fact]
        public void TextThatIsNotANumberThrows()
        {
            // Unlike null or empty input, non-numeric text does not fall back to zero.
            Assert.Throws<FormatException>(() => Tools.Tools.IifInt("abc"));
            Assert.Throws<FormatException>(() => Tools.Tools.IifInt((object)"abc"));
            Assert.Throws<FormatException>(() => Tools.Tools.IifDbl("abc"));
            Assert.Throws<FormatException>(() => Tools.Tools.IifDbl((object)"abc"));
        }

        [Fact]
        public void IifDTReadsADateAndFallsBackToTheDefault()
        {
            // IifDT returns this value when the input is null or cannot be read as a date.
            DateTime fallback = new DateTime(2001, 1, 1);
            // Under en-US the text is read as month, day, year.
            Assert.Equal(new DateTime(2024, 3, 15), Tools.Tools.IifDT("03/15/2024"));
            Assert.Equal(fallback, Tools.Tools.IifDT(null));
            Assert.Equal(fallback, Tools.Tools.IifDT("not a date"));
        }
    }
}
