using System.Management;

namespace LanraTo
{
    internal static partial class Program
    {
        // Identificadores del hardware leídos por WMI. Where WMI gives nothing, or is missing (as
        // under Mono), that part is empty, so the start never fails here.
        private static string GetProcessorId() => LeerWmi("Win32_Processor", "ProcessorId");

        private static string GetMotherboardSerialNumber() => LeerWmi("Win32_BaseBoard", "SerialNumber");

        private static string GetBiosSerialNumber() => LeerWmi("Win32_BIOS", "SerialNumber");

        private static string LeerWmi(string clase, string propiedad)
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher($"SELECT {propiedad} FROM {clase}"))
                {
                    foreach (ManagementBaseObject objeto in searcher.Get())
                    {
                        return objeto[propiedad]?.ToString().Trim() ?? "";
                    }
                }
            }
            catch (Exception)
            {
            }
            return "";
        }
    }
}
