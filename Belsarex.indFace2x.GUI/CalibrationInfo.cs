namespace Belsarex.indFace2x.GUI
{
    /// <summary>
    /// The scale build and eCal texts of one scale, as the Calibration page shows them.
    /// </summary>
    public class CalibrationInfo
    {
        public string OperationMode { get; set; }
        public string Approved { get; set; }
        public string Unit { get; set; }
        public string Capacity1 { get; set; }
        public string Capacity2 { get; set; }
        public string Capacity3 { get; set; }
        public string Increment1 { get; set; }
        public string Increment2 { get; set; }
        public string Increment3 { get; set; }
        public string TotalLoadcellCapacity { get; set; }
        public string AverageLoadcellOutput { get; set; }
        public string PreloadInECal { get; set; }
    }
}
