using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace CodeTecLib
{
    public static class CodeTecSerials
    {
        /// <summary>
        /// A stable id of this machine: the system's machine id (/etc/machine-id, or Windows'
        /// MachineGuid), else the machine name, hashed to "XXXX-XXXX-XXXX-XXXX-XXXX" (letters and
        /// digits only, so it can stand in a path).
        /// </summary>
        public static string GetSerialNumber()
        {
            string id = null;
            foreach (var file in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
                if (string.IsNullOrEmpty(id) && File.Exists(file))
                    id = File.ReadAllText(file).Trim();
            if (string.IsNullOrEmpty(id))
                id = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography", "MachineGuid", null) as string;
            if (string.IsNullOrEmpty(id))
                id = Environment.MachineName;

            using (var sha = SHA1.Create())
            {
                var hex = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(id)).Take(10).Select(b => b.ToString("X2")));
                return string.Join("-", Enumerable.Range(0, 5).Select(i => hex.Substring(i * 4, 4)));
            }
        }
    }
}
