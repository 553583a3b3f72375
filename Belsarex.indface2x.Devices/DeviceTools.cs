using System;
using System.Globalization;
using Belsarex.indFace2x.Core;

namespace Belsarex.indface2x.Devices
{
    /// <summary>
    /// Device rules shared by the forms: increments, display decimals, load-cell outputs and
    /// calibration errors.
    /// </summary>
    public static class DeviceTools
    {
        static readonly double[] increments = { 0, 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1, 2, 5, 10, 20, 50, 100, 200 };

        /// <summary>
        /// The increment of a device index; 0 where the index is unused.
        /// </summary>
        public static double getIncrementPart(int index)
        {
            if (index < 0 || index >= increments.Length)
                return 0;
            return increments[index];
        }

        /// <summary>
        /// The device index of the increment written in text; 0 when none fits.
        /// </summary>
        public static byte getIncrementIndex(string text)
        {
            double value;
            if (text == null || !double.TryParse(Tools.changeWithDecimalSeperator(text), out value))
                return 0;
            for (int i = 1; i < increments.Length; i++)
            {
                if (Math.Abs(increments[i] - value) < 0.00001)
                    return (byte)i;
            }
            return 0;
        }

        /// <summary>
        /// The value with as many decimals as the display shows, '.' as separator.
        /// </summary>
        public static string viewAccordingToDecimalPoint(string value)
        {
            int decimals = GlobalVariable.decimalPoint >= 3 && GlobalVariable.decimalPoint <= 6 ? GlobalVariable.decimalPoint - 2 : 0;
            if (GlobalVariable.highResolution)
                decimals++;
            double number = Convert.ToDouble(Tools.changeWithDecimalSeperator(value));
            return number.ToString("F" + decimals, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The load-cell output in mV/V as "d.dddd": a raw device number counts in ten-thousandths,
        /// a text with a separator is already in mV/V.
        /// </summary>
        public static string loadCellOutput(string value)
        {
            if (string.IsNullOrEmpty(value) || value.Trim() == "")
                return "";
            double number = Convert.ToDouble(Tools.changeWithDecimalSeperator(value));
            if (value.IndexOf(',') < 0 && value.IndexOf('.') < 0)
                number = number / 10000;
            return number.ToString("0.0000", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The mV/V number as text in the current culture; an empty box counts as 0.
        /// </summary>
        public static string loadCellOutputForWrite(string value)
        {
            if (string.IsNullOrEmpty(value) || value.Trim() == "")
                return 0.ToString();
            return Convert.ToDouble(Tools.changeWithDecimalSeperator(value)).ToString();
        }

        /// <summary>
        /// The text of the first error bit set in the calibration status.
        /// </summary>
        public static string calibrationErrorMessage(byte status, byte status2)
        {
            for (int bit = 3; bit <= 7; bit++)
            {
                if ((status & (1 << bit)) != 0)
                    return GlobalVariable.Message[141 + bit - 3];
            }
            for (int bit = 0; bit <= 4; bit++)
            {
                if ((status2 & (1 << bit)) != 0)
                    return GlobalVariable.Message[146 + bit];
            }
            return GlobalVariable.Message[141];
        }

        /// <summary>
        /// Adjusts the lists for the model before the grids are filled: BX23 keeps no ID memories.
        /// </summary>
        public static void changeDifferentParameter(FillGlobalParameter device)
        {
            if (GlobalVariable.deviceString != "BX23")
                return;
            foreach (Parameter p in device.ParameterList)
            {
                if (p.ParameterParNo.StartsWith("4"))
                    p.Aktif = false;
            }
        }
    }
}
