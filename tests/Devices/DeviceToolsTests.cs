/*
 * Exercises DeviceTools conversions: the increment table and its reverse lookup, display text
 * driven by GlobalVariable.decimalPoint and highResolution, parsing of load cell output, and
 * picking a calibration error message from two bit fields. The GlobalVariable collection keeps
 * these tests from running in parallel with others in that collection that change the same
 * statics.
 */
using Belsarex.indface2x.Devices;
using Xunit;

namespace indFace2x.Tests.Devices
{
    [Collection("GlobalVariable")]
    public class DeviceToolsTests
    {
        [Fact]
        public void IncrementTableRisesAndIndexFindsItBack()
        {
            // Both ends outside the table give 0. The lookup accepts a comma or a point, and a
            // value not in the table, or an empty one, also gives 0.
            Assert.Equal(0, DeviceTools.getIncrementPart(0));
            Assert.Equal(0.0001, DeviceTools.getIncrementPart(1));
            Assert.Equal(200, DeviceTools.getIncrementPart(20));
            Assert.Equal(0, DeviceTools.getIncrementPart(21));
            Assert.Equal(12, DeviceTools.getIncrementIndex("0,5"));
            Assert.Equal(12, DeviceTools.getIncrementIndex("0.5"));
            Assert.Equal(13, DeviceTools.getIncrementIndex("1"));
            Assert.Equal(0, DeviceTools.getIncrementIndex("3"));
            Assert.Equal(0, DeviceTools.getIncrementIndex(""));
        }

        [Fact]
        public void ViewFollowsDecimalPointAndHighResolution()
        {
            byte dp = GlobalVariable.decimalPoint;
            try
            {
                // The expected strings show decimalPoint 4 giving two decimals and highResolution
                // adding a third. With decimalPoint 2 there are none, so 12.6 rounds to 13.
                GlobalVariable.decimalPoint = 4;
                Assert.Equal("1500.00", DeviceTools.viewAccordingToDecimalPoint("1500"));
                Assert.Equal("12.50", DeviceTools.viewAccordingToDecimalPoint("12,5"));
                GlobalVariable.highResolution = true;
                Assert.Equal("12.500", DeviceTools.viewAccordingToDecimalPoint("12.5"));
                GlobalVariable.highResolution = false;
                GlobalVariable.decimalPoint = 2;
                Assert.Equal("13", DeviceTools.viewAccordingToDecimalPoint("12.6"));
            }
            finally
            {
                // Restores the statics for other tests; highResolution goes back to false, not to
                // a saved value.
                GlobalVariable.decimalPoint = dp;
                GlobalVariable.highResolution = false;
            }
        }

        [Fact]
        public void LoadCellOutputReadsRawCountsAndMilliVoltValues()
        {
            // Text without a separator is read as counts divided by 10000, so 20000 gives 2.0000.
            // Text with a comma keeps four decimals, and empty text gives an empty string when
            // read and 0 when written.
            Assert.Equal("2.0000", DeviceTools.loadCellOutput("20000"));
            Assert.Equal("1.9876", DeviceTools.loadCellOutput("1,9876"));
            Assert.Equal("", DeviceTools.loadCellOutput(""));
            Assert.Equal(1.5, System.Convert.ToDouble(DeviceTools.loadCellOutputForWrite("1.5")));
            Assert.Equal(0, System.Convert.ToDouble(DeviceTools.loadCellOutputForWrite("")));
        }

        [Fact]
        public void CalibrationErrorTakesTheFirstBitSet()
        {
            // Fills messages 141 to 150 so each result shows which entry was chosen. A bit in the
            // first field wins over the second (0x01 with 0x01 gives 146), and no bit set falls
            // back to 141.
            for (int i = 141; i <= 150; i++) GlobalVariable.Message[i] = "m" + i;
            Assert.Equal("m141", DeviceTools.calibrationErrorMessage(0x08, 0));
            Assert.Equal("m143", DeviceTools.calibrationErrorMessage(0x20 | 0x80, 0x01));
            Assert.Equal("m146", DeviceTools.calibrationErrorMessage(0x01, 0x01));
            Assert.Equal("m150", DeviceTools.calibrationErrorMessage(0, 0x10));
            Assert.Equal("m141", DeviceTools.calibrationErrorMessage(0, 0));
        }
    }
}
