using System.IO;
using Microsoft.Win32;

namespace Welledor.LicenseKey
{
    /// <summary>
    /// The machine id: the MachineGuid that Windows keeps under HKLM\SOFTWARE\Microsoft\Cryptography;
    /// where the registry has none (Mono on Linux), the machine's own id in /etc/machine-id.
    /// </summary>
    public static class ComputerGetid
    {
        public static string GetMachineGuid()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
            {
                string guid = key?.GetValue("MachineGuid")?.ToString();
                if (!string.IsNullOrEmpty(guid)) return guid;
            }
            return File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : "";
        }
    }
}
