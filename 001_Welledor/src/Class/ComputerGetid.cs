using Microsoft.Win32;

namespace Welledor.LicenseKey
{
    /// <summary>
    /// The machine id: the MachineGuid that Windows keeps under HKLM\SOFTWARE\Microsoft\Cryptography.
    /// </summary>
    public static class ComputerGetid
    {
        public static string GetMachineGuid()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
            {
                return key?.GetValue("MachineGuid")?.ToString() ?? "";
            }
        }
    }
}
