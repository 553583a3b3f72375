using System;

namespace Belsarex.indface2x.Devices
{
    /// <summary>
    /// One register block read from the device: its reference, its size in words and its bytes.
    /// </summary>
    [Serializable]
    public class DeviceValues
    {
        int _address;
        int _wordSize;
        byte[] _byteValue;

        public DeviceValues(int byteLength)
        {
            _byteValue = new byte[byteLength];
        }

        public int Address { get { return _address; } set { _address = value; } }
        public int WordSize { get { return _wordSize; } set { _wordSize = value; } }
        public byte[] ByteValue { get { return _byteValue; } set { _byteValue = value; } }
    }
}
