using System;
using System.Collections.Generic;
using Belsarex.indface2x.Devices;
using Microsoft.VisualBasic;

namespace Belsarex.indFace2x.GUI
{
    /// <summary>
    /// Binary serialization stores every field, so DeviceValues and every other member type must be
    /// serializable too. Renaming or removing a property changes the stored field names, so
    /// existing backup files may no longer load.
    /// </summary>
    [Serializable]
    public class BackupClass
    {
        /// <summary>
        /// Listen der Parameterwerte
        /// </summary>
        
        public List<DeviceValues> ParameterDeviceValuesList { get; set; }
        /// <summary>
        /// Listen der Sollwertoptionen
        /// </summary>
        
        public List<DeviceValues> SetpointDeviceValuesList { get; set; }
        /// <summary>
        /// Listen der E/A Optionen
        /// </summary>
        
        public List<DeviceValues> IODeviceValuesList { get; set; }
        /// <summary>
        /// Gateway values have their own list, kept separate from the parameter, setpoint and I/O
        /// lists.
        /// </summary>
        public List<DeviceValues> GatewayDeviceValuesList { get; set; }
       
        // Einstellungen im Manager
        
        public int operationModeIndex { get; set; }
        
        // Bauart Gerät
        public int approvedIndex { get; set; }
        // Einheit Leistung ID1
        public int unitIndex { get; set; }
        // Nennleistung 1
        public int capacity1Index { get; set; }
        // Nennleistung 2
        public int capacity2Index { get; set; }
        // Nennleistung 3
        public int capacity3Index { get; set; }
        // Stufe Leistung ID1
        public int increment1Index { get; set; }
        // Stufe Leistung ID2
        public int increment2Index { get; set; }
        // Stufe Leistung Pos Rela
        public int increment3Index { get; set; }
        // Wert Nennleistung 
        public string eCalCapacity { get; set; }
        //  Wert mittlere Leistungsaufnahme
        public string eCalAvarage { get; set; }
        // Wert Stufe Leistung
        public string eCalIncrement { get; set; }
        // Kopfzeilen
        public string header1 { get; set; }
        /// <summary>
        /// Header lines are stored as plain strings. A header that was never set stays null after a
        /// restore.
        /// </summary>
        public string header2 { get; set; }
        public string header3 { get; set; }
        public string header4 { get; set; }
        // Fußzeilen
        public string footnote1 { get; set; }
        /// <summary>
        /// Only two footer lines are kept, against four header lines.
        /// </summary>
        public string footnote2 { get; set; }
        // Bezeichnung ID1
        public string id1Name { get; set; }
        // Bezeichnung ID2
        public string id2Name { get; set; }
        // EPL
        public string EnergyPerLine { get; set; }
        // Zähler
        /// <summary>
        /// Zählerstand ID1
        /// </summary>
        public List<string[]> GridId1Rows { get; set; }
        /// <summary>
        /// Zählerstand ID2
        /// </summary>
        public List<string[]> GridId2Rows { get; set; }
        /// <summary>
        /// Arbeit seit Parametrierung
        /// </summary>
        public List<string[]> GridApwRows { get; set; }
        /// <summary>
        /// Power Up Time
        /// </summary>
        public List<string[]> GridPtRows { get; set; }
        /// <summary>
        /// Sollwerte
        /// </summary>
        public List<string[]> dgSetPointW { get; set; }
        /// <summary>
        /// Sollwerte C
        /// </summary>
        public List<string[]> dgSetPointC { get; set; }
        // Gerätedaten
        public List<string[]> dgParameters { get; set; }
        /// <summary>
        /// Each string array holds the cells of one grid row as text. No column count is enforced
        /// here, so the restoring code must check row width.
        /// </summary>
        public List<string[]> dgSetPoint { get; set; }
        public List<string[]> GridIoRows { get; set; }
        public List<string[]> dgGateWay { get; set; }
        // Registerwerte
        public byte[] bytes47005 { get; set; }
        /// <summary>
        /// Register contents are kept as raw bytes. Their length and byte order are not checked in
        /// this class.
        /// </summary>
        public byte[] bytes47006 { get; set; }
        public byte[] bytes47045 { get; set; }
        public byte[] bytes47046 { get; set; }
        public byte[] bytes47047 { get; set; }
        public byte[] bytes47048 { get; set; }
        public byte[] bytes47049 { get; set; }
        public byte[] bytes47050 { get; set; }
        public byte[] bytes47051 { get; set; }
        public byte[] bytes47052 { get; set; }
        public byte[] bytes47053 { get; set; }
        public byte[] bytes47026 { get; set; }
        public byte[] bytes47027 { get; set; }
        public byte[] bytes47028 { get; set; }

        /// <summary>
        /// No member is initialised, so every list and array stays null until it is assigned.
        /// Restore code must handle null for anything the backup did not contain.
        /// </summary>
        public BackupClass()
        {
        }
    }
}
