/*
 * Describes one device parameter: its name and tag, device address, byte range and word size, read
 * format, limits, and string slots for its current and temporary values. Each property reads or
 * writes its field directly, with no conversion or checking.
 */
namespace Belsarex.indface2x.Devices
{
    public class Parameter:IParameter
    {
        string _name;
        string _tagName;
        int _deviceAdd;
        /// <summary>
        /// The value array, current value and temporary value are not set by the constructor, so
        /// they stay null until a caller assigns them.
        /// </summary>
        Values[] _valueArray;
        string _currentValue;
        string _tempValue;
        int _firstByte;
        int _lastByte;
        int _wordSize;
        string _Description;
        string _DefaultDeviceValue;
        string _ParameterParNo;
        bool _aktif;
        string _readFormat;

        /// <summary>
        /// Limits are stored as given; nothing here compares them with currentValue or requires
        /// MinValue below MaxValue.
        /// </summary>
        double _maxValue;
        double _minValue;

        public double MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }
        public double MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }

        /// <summary>
        /// MaxValue comes before MinValue in the argument list, so positional callers must pass the
        /// upper limit first.
        /// </summary>
        public Parameter(string name, string tagName, int adres, string Description, string DefaultDeviceValue, string ParameterParNo, bool aktif, int FirstByte, int LastByte, int WordSize,string ReadFormat, double MaxValue, double MinValue)
        {
            _name = name;
            _tagName = tagName;
            _deviceAdd = adres;
            _Description = Description;
            _DefaultDeviceValue = DefaultDeviceValue;
            _ParameterParNo = ParameterParNo;
            _aktif = aktif;
            _firstByte = FirstByte;
            _lastByte = LastByte;
            _wordSize = WordSize;
            _readFormat = ReadFormat;
            _maxValue = MaxValue;
            _minValue = MinValue;
        }
        
        /// <summary>
        /// Returns the tag name, so lists of parameters show the tag rather than Name.
        /// </summary>
        public override string ToString()
        {
            return this._tagName;
        }

        public string ParameterParNo { get { return _ParameterParNo; } set { _ParameterParNo = value; } }
        public string Description{ get { return _Description; } set { _Description = value; } }
        public string DefaultDeviceValue { get { return _DefaultDeviceValue; } set { _DefaultDeviceValue = value; } }
        public string Name { get { return _name; } set { _name = value; } }
        public string TagName { get { return _tagName; } set { _tagName = value; } }
        public int DeviceAdd { get { return _deviceAdd; } set { _deviceAdd = value; } }
        /// <summary>
        /// FirstByte, LastByte and WordSize are kept independently; no relation between them is
        /// enforced here.
        /// </summary>
        public int FirstByte { get { return _firstByte; } set { _firstByte = value; } }
        public int LastByte { get { return _lastByte; } set { _lastByte = value; } }
        public int WordSize { get { return _wordSize; } set { _wordSize = value; } }

        public string currentValue { get { return _currentValue; } set { _currentValue = value; } }
        public string tempValue { get { return _tempValue; } set { _tempValue = value; } }
        public Values[] valueArray { get { return _valueArray; } set { _valueArray = value; } }

        public bool Aktif { get { return _aktif; } set { _aktif = value; } }

        public string ReadFormat { get { return _readFormat; } set { _readFormat = value; } }


    }
}
