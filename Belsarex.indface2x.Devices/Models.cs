namespace Belsarex.indface2x.Devices
{
    /// <summary>
    /// The indicator models; each loads its lists from the language file through FillGlobalParameter.
    /// </summary>
    public class BX23 : FillGlobalParameter { }
    public class BX24 : FillGlobalParameter { }
    public class BX25 : FillGlobalParameter { }
    public class BX26 : FillGlobalParameter { }
}
