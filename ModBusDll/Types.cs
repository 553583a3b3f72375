namespace ModBusDll
{
    public enum Cihaz_Tipi : byte
    {
        BX1 = 0,
        /// <summary>
        /// Members without an explicit value count up from the previous one, so TXn is 1 and MX08
        /// is 6; the byte base type caps values at 255.
        /// </summary>
        TXn,
        BX11,
        BX13,
        BX14,
        Delta,
        MX08
    }
    public enum Baglantı : byte
    {
        Ethernet = 0,
        SeriPort
    }
    
    public enum nokta : int
    {
        Sıfır = 0,
        Bir = 3,
        İki = 4,
        Üç = 5
    }
    public enum ControlEnum : int
    {
        /// <summary>
        /// Values are not contiguous, so casting an arbitrary int can yield an unnamed member.
        /// </summary>
        Zero = 1,
        Tare = 2,
        Clear = 3,
        Print = 4,
        StartforFilling = 8,
        Reset = 9,
        StartforEmptying = 14
    }
    public enum CalibrationEnum : int
    {
        None = 0,
        /// <summary>
        /// Each value is a constant folded at compile time, e.g. 238 - 50 gives 188.
        /// </summary>
        Adjust_Zero_Calibration = 238 - 50,
        Adjust_Span_Calibration = 266 - 46,
        Total_Load_Cell_Capacity = 252 - 16,
        Average_mVV = 249 + 1,
        Dead_Load = 226 - 55,
        Save_the_coefficients_of_eCal = 23205// 0x5AA5
    }

    /// <summary>
    /// Receives a starting address and a word count, and returns nothing.
    /// </summary>
    public delegate void DlgCihazSor(int Adres, int WordAdedi);
}
