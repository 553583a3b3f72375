/*
 * Checks the static text helpers of Tools: padding and cutting to a fixed width from either end,
 * converting between numbered units, formatting with a comma and a given number of digits, and
 * taking the last characters.
 */
using Belsarex.indFace2x.Core;
using Xunit;

namespace indFace2x.Tests.Core
{
    public class ToolsTests
    {
        [Fact]
        public void KarakterEklePadsAndCutsAtTheFront()
        {
            // With true, the padding goes in front and an overlong string keeps its last
            // characters, so 123456 cut to 3 gives 456.
            Assert.Equal("00042", "42".karakterEkle(5, true, '0'));
            Assert.Equal("456", Tools.karakterEkle("123456", 3, true, '0'));
        }

        [Fact]
        public void KarakterEklePadsAndCutsAtTheEnd()
        {
            Assert.Equal("ab  ", "ab".karakterEkle(4, false, ' '));
            Assert.Equal("abc", "abcdef".karakterEkle(3, false, ' '));
        }

        [Fact]
        public void UnitConverterConvertsBetweenUnitsAndKeepsTheSameUnit()
        {
            Assert.Equal("2000", Tools.unitConverter(2, 1, 0));
            Assert.Equal("16", Tools.unitConverter(1, 3, 4));
            Assert.Equal("7", Tools.unitConverter(7, 2, 2));
            Assert.Equal("7", Tools.unitConverter(7, 2, 9));
        }

        [Fact]
        public void FormatWritesACommaAndTheDigitsAsked()
        {
            Assert.Equal("3,14", Tools.Format(3.14159, 2));
            Assert.Equal("0,50", Tools.Format(0.5, 2));
        }

        [Fact]
        public void RightKeepsTheLastCharacters()
        {
            Assert.Equal("45", "12345".Right(2));
            Assert.Equal("", "12345".Right(0));
        }
    }
}
