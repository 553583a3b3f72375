/*
 * Declares the read-write properties of a device parameter: name and description, address and byte
 * range, current and temporary string values, a Values array, and numeric limits. Implementers
 * supply all storage and any checking.
 */
namespace Belsarex.indface2x.Devices
{
    public interface IParameter
    {
        string Name { get; set; }
        int DeviceAdd { get; set; }
        int FirstByte { get; set; }
        int LastByte { get; set; }
        int WordSize { get; set; }
        string currentValue { get; set; }
        string tempValue { get; set; }
        Values[] valueArray { get; set; }
        string TagName { get; set; }
        string Description { get; set; }
        string DefaultDeviceValue { get; set; }
        string ParameterParNo { get; set; }
        bool Aktif { get; set; }
        string ReadFormat { get; set; }
        double MaxValue { get; set; }
        double MinValue { get; set; }
    }
}
