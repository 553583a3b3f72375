/*
 * Keeps process-wide settings and state in static fields, describes memory regions with a small
 * property bag, and pairs device values with display text. GlobalVariable's fields are public,
 * static and mutable, so any code can read or change them at any time, and they keep their values
 * for the life of the process. Its MemoriesInfo fields are created eagerly. Values objects wrap a
 * raw value together with its text.
 */
using System;
using Belsarex.indFace2x.Core;

namespace Belsarex.indface2x.Devices
{
	/// <summary>
	/// No field here is readonly or synchronised, so code that writes one from several threads must
	/// coordinate on its own.
	/// </summary>
	public static class GlobalVariable
	{
		public static int counterStatus = 0;
		public static byte decimalPoint = 5;
		public static bool isWeightMode = true;
		public static bool isNetMode = false;
		public static bool willReadStatus = false;
		public static string pathExe;
		public static string backupPath;
		/// <summary>
		/// Allocated with 300 slots, each null until assigned; any index of 300 or more throws
		/// IndexOutOfRangeException.
		/// </summary>
		public static string[] Message = new string[300];
		public static string deviceString;
		public static string version = "indFace2x v1.03";
		public static string xmlName = "English.xml";
		/// <summary>
		/// Each of these starts with every numeric property at zero and whichMemory null, so
		/// readers should not treat a region as described until its properties have been assigned.
		/// </summary>
		public static MemoriesInfo DeviceIdMemoryOne = new MemoriesInfo();
		public static MemoriesInfo DeviceIdMemoryTwo = new MemoriesInfo();
		public static MemoriesInfo ParameterTableMemory = new MemoriesInfo();
		public static MemoriesInfo ApplicationWriteMemory = new MemoriesInfo();
		public static MemoriesInfo setW = new MemoriesInfo();
		public static MemoriesInfo setC = new MemoriesInfo();
		public static MemoriesInfo EplMemory = new MemoriesInfo();
		public static string portName = "COM3";
		public static int baudRate = 19200;
        public static int address = 1;
		/// <summary>
		/// Serial framing in the usual data bits, parity, stop bits notation, kept as a string and
		/// not parsed here.
		/// </summary>
		public static string settings = "8-N-1";
		public static string ipNo = "192.168.16.250";
		public static int portNo = 502;
        public static byte connectionMode = 0;
        public static int counterStatusCanNotRead = 0;  
        public static byte[] timerCihazCevapByte;
        public static string noUnitText = "without unit";
        public static byte moduleTypeIndex = 0;
        public static bool comeFromBackup = false;
        public static bool chooseAFile = false;
        public static string unitText = "";
        public static int scaleIndex = 0;
        public static bool multiScale = false;
        public static bool jumper = false;
        public static bool highResolution = false;
        public static bool secondUnit = false;
        public static int counterWaitDllAnswer = 0;
        public static int displayTimerStep = 0;
        public static double agrDegeri = 0;
        public static bool errorYok = false;
        public static int ZeroValueManualAnalogue;
        public static int SpanValueManualAnalogue;
        public static byte[] NVM_ANALOG_TYPE = new byte[10];
        public static int addValueToZeroFastManualAnalogue = 200;
        public static int addValueToZeroSlowManualAnalogue = 5;
        public static int addValueToSpanFastManualAnalogue = 0;
        public static int addValueToSpanSlowManualAnalogue = 0;
        public static bool ethReConnect = false;
        public static byte versionGroup = 1;

	}

	/// <summary>
	/// Plain auto-properties with no validation; startingOfNvm is a double while the other sizes
	/// are ints.
	/// </summary>
	public class MemoriesInfo
	{
        public double startingOfNvm { get; set; }
        public int length { get; set; }
        public int quantity { get; set; }
        public int firstReadByte { get; set; }
        public int memoryInfoLength { get; set; }
        public string whichMemory { get; set; }
	}

    /// <summary>
    /// Pairs an arbitrary device value with a text; either can be replaced after construction, and
    /// neither is checked for null.
    /// </summary>
    public class Values
    {
        private object deviceValue;
        private string _language;

        public Values(Object val, string language)
        {
            deviceValue = val;
            _language = language;
        }
        public Object DeviceValue
        {
            get { return deviceValue; }
            set { deviceValue = value; }
        }

        public String Language
        {
            get { return _language; }
            set { _language = value; }
        }



        /// <summary>
        /// Returns only the text, so anything that formats the object through ToString shows the
        /// text and not the underlying value; a null text yields null.
        /// </summary>
        public override string ToString()
        {
            return _language;
        }
    }
}
