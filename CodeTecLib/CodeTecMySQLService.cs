using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;

namespace CodeTecLib
{
    /// <summary>
    /// The MySQL server as a Windows service, through the service control manager. Other systems
    /// have no such services here: there no service exists or runs, and nothing is created or
    /// started (the server is started on its own, e.g. by the start script).
    /// </summary>
    public static class CodeTecMySQLService
    {
        private static bool HasServices => Environment.OSVersion.Platform == PlatformID.Win32NT;

        public static bool ServiceExists(string name)
        {
            return HasServices && ServiceController.GetServices().Any(s => s.ServiceName.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        public static bool ServiceIsRunning(string name)
        {
            if (!ServiceExists(name)) return false;
            using (var service = new ServiceController(name))
                return service.Status == ServiceControllerStatus.Running;
        }

        /// <summary>Starts the service and waits up to 30 seconds for it to run.</summary>
        public static void StartService(string name)
        {
            if (!ServiceExists(name)) return;
            using (var service = new ServiceController(name))
            {
                if (service.Status == ServiceControllerStatus.Running) return;
                if (service.Status != ServiceControllerStatus.StartPending) service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
            }
        }

        /// <summary>
        /// Installs mysqld of the given bin folder as the automatic service "MySQL"
        /// (mysqld --install MySQL).
        /// </summary>
        public static void CreateMySQLService(string mysqlBinPath)
        {
            if (!HasServices)
            {
                MessageBox.Show("This system has no Windows services: start the MySQL server yourself.", Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var psi = new ProcessStartInfo(Path.Combine(mysqlBinPath, "mysqld.exe"), "--install MySQL")
            {
                WorkingDirectory = mysqlBinPath,
                UseShellExecute = false,
                CreateNoWindow = true
            };
            using (var process = Process.Start(psi))
                process?.WaitForExit(30000);
        }
    }
}
