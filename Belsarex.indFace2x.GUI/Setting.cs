using System;

namespace Belsarex.indFace2x.GUI
{
    /// <summary>
    /// The connection and language settings kept in setting.stn.
    /// </summary>
    [Serializable]
    public class Setting
    {
        public string LanguageXMLName;
        public string portName;
        public int baudRate;
        public int address;
        public string settings;
        public byte connectionMode;
        public string ipNo;
        public int portNo;
    }
}
