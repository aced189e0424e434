using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace CodeTecLib
{
    public static class CodeTecFunctions
    {
        /// <summary>
        /// Gives the local Users group full control of the folder and what it holds (settings
        /// XML, mysql.txt, the exe.config), so that later runs without administrator rights can
        /// write there. Only Windows has these access lists; elsewhere the folder is left as is.
        /// </summary>
        public static void GrantAccess(string folder)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            var directory = new DirectoryInfo(folder);
            var security = directory.GetAccessControl();
            security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null),
                FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None, AccessControlType.Allow));
            directory.SetAccessControl(security);
        }

        /// <summary>
        /// Whether a process of that name (without ".exe") runs, e.g. "mysqld". On Linux the name
        /// the process runs under (/proc/PID/comm) counts too: Mono names a process after the file
        /// its program links to (mariadbd for /usr/sbin/mysqld).
        /// </summary>
        public static bool IsProcessRunning(string processName)
        {
            var processes = Process.GetProcessesByName(processName);
            foreach (var process in processes) process.Dispose();
            if (processes.Length > 0) return true;
            if (!Directory.Exists("/proc")) return false;
            return Directory.GetDirectories("/proc").Any(d => Path.GetFileName(d).All(char.IsDigit) && ReadComm(d) == processName);
        }

        private static string ReadComm(string processFolder)
        {
            try { return File.ReadAllText(Path.Combine(processFolder, "comm")).Trim(); }
            catch (IOException) { return null; } // the process ended meanwhile
            catch (UnauthorizedAccessException) { return null; }
        }

        /// <summary>
        /// The folder of the mysql client: the first folder on PATH that holds it (/usr/bin here),
        /// else a MySQL or MariaDB "bin" folder under Program Files; "" when there is none.
        /// </summary>
        public static string GetMySqlBinPath()
        {
            var client = Environment.OSVersion.Platform == PlatformID.Win32NT ? "mysql.exe" : "mysql";
            var folders = (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator).Where(p => p.Length > 0).ToList();
            foreach (var programFiles in new[] { Environment.GetEnvironmentVariable("ProgramW6432"), Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) }
                         .Where(p => !string.IsNullOrEmpty(p)))
                foreach (var vendor in new[] { "MySQL", "MariaDB" })
                {
                    var root = Path.Combine(programFiles, vendor);
                    if (Directory.Exists(root))
                        folders.AddRange(Directory.GetDirectories(root).OrderByDescending(d => d).Select(d => Path.Combine(d, "bin")));
                }
            return folders.FirstOrDefault(f => File.Exists(Path.Combine(f, client))) ?? "";
        }

        /// <summary>
        /// Writes the grid's visible columns, in display order, with their header texts and the
        /// visible rows, to a new .xlsx file in the temp folder and opens it with the program the
        /// system has for it. When none opens it, says where the file is.
        /// </summary>
        public static void OpenInExcel(DataGridView grid)
        {
            var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var name = new[] { grid.FindForm()?.Name, grid.Name, "Export" }.First(n => !string.IsNullOrEmpty(n));
            var file = Path.Combine(Path.GetTempPath(), $"{name}_{DateTime.Now:yyyyMMdd_HHmmss}.xlsx");
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.Worksheets.Add("Sheet1");
                for (var c = 0; c < columns.Count; c++)
                    sheet.Cell(1, c + 1).Value = columns[c].HeaderText;
                sheet.Row(1).Style.Font.Bold = true;

                var r = 2;
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (row.IsNewRow || !row.Visible) continue;
                    for (var c = 0; c < columns.Count; c++)
                        sheet.Cell(r, c + 1).Value = XLCellValue.FromObject(row.Cells[columns[c].Index].Value is DBNull ? null : row.Cells[columns[c].Index].Value);
                    r++;
                }
                sheet.Columns().AdjustToContents();
                workbook.SaveAs(file);
            }

            try
            {
                Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
            }
            catch (Win32Exception)
            {
                MessageBox.Show("Saved to " + file, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>Empties every text box inside the container, at any depth.</summary>
        public static void ClearAllTextBoxes(Control container)
        {
            foreach (Control control in container.Controls)
            {
                if (control is TextBoxBase textBox) textBox.Clear();
                else ClearAllTextBoxes(control);
            }
        }

        /// <summary>
        /// The list as a table with one column per public property (nullable ones as their
        /// underlying type, null as DBNull), so that a BindingSource over it can Filter and Sort.
        /// </summary>
        public static DataTable ToDataTable<T>(this IList<T> list)
        {
            var properties = TypeDescriptor.GetProperties(typeof(T));
            var table = new DataTable(typeof(T).Name);
            foreach (PropertyDescriptor property in properties)
                table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            foreach (var item in list)
            {
                var row = table.NewRow();
                foreach (PropertyDescriptor property in properties)
                    row[property.Name] = property.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>The image stretched to width × height (the aspect ratio is not kept).</summary>
        public static Bitmap ResizeImage(this Image image, int width, int height)
        {
            var result = new Bitmap(width, height);
            // Mono gives 0 dpi for some images (e.g. ones made in memory), which SetResolution refuses.
            if (image.HorizontalResolution > 0 && image.VerticalResolution > 0)
                result.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            using (var graphics = Graphics.FromImage(result))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.DrawImage(image, new Rectangle(0, 0, width, height));
            }
            return result;
        }
    }
}
