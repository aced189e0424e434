/*
 * Starts the application by applying the saved UI culture, relaunching itself elevated when the
 * MySqlBinPath file is missing and the process is not an administrator, and otherwise creating
 * that file and the backup directory. It then runs CodeTecCodec.EncryptFile on the startup
 * folder's executables and writes any missing default XML settings files before loading all four
 * into MyInformation. Settings must be written before they are read, and read before
 * AllowMultiYears is checked. Any exception is shown, logged and ends the application.
 */
using System;
using System.Diagnostics;
using System.IO;
using DalnoTec.Others;
using DalnoTec.Tools;
using CodeTecLib;

namespace DalnoTec
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                // The language chosen in Help > Language (FrmMain.ChangeLanguage) applies from the next start.
                if (!string.IsNullOrEmpty(Properties.Settings.Default.CultureUI)) System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Properties.Settings.Default.CultureUI);
                if (MyFunctions.IsAdministrator()) CodeTecFunctions.GrantAccess(System.Windows.Forms.Application.StartupPath);
                
                // Creating the missing file needs administrator rights, so an elevated copy is
                // started through the shell and this instance returns without running anything
                // further.
                if (!File.Exists(MyInformation.MySqlBinPath) && !MyFunctions.IsAdministrator())
                {
                    var proc = new ProcessStartInfo {UseShellExecute = true, Verb = "runas", FileName = System.Windows.Forms.Application.ExecutablePath};
                    // If the user declines elevation this throws, and the catch below reports it.
                    Process.Start(proc);
                    return;
                }

                if (!File.Exists(MyInformation.MySqlBinPath) && MyFunctions.IsAdministrator())
                {
                    //Create the MySqlBinPathFile
                    using (File.Create(MyInformation.MySqlBinPath)) { }
                }

                //Check if all directories are created
                if (!Directory.Exists(MyBackup.DefaultBackupDirectory))
                    Directory.CreateDirectory(MyBackup.DefaultBackupDirectory);

                //Encrypt the executables
                string[] executables = Directory.GetFiles(System.Windows.Forms.Application.StartupPath, "*.exe");
                // Every .exe directly in the startup folder is passed to EncryptFile on each
                // start; subfolders are not searched.
                foreach (var executable in executables) CodeTecCodec.EncryptFile(executable);

                MyInformation.CodeTecMail.EmailHost = "smtp.yandex.com";

                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

                // Defaults are written only for missing files, so existing user settings are kept.
                if (!File.Exists(MyXml.SettingsStylingPath)) MyFunctions.WriteXml(new MyXml.MyStyling());
                if (!File.Exists(MyXml.SettingsGeneralPath)) MyFunctions.WriteXml(new MyXml.MyGeneral());
                if (!File.Exists(MyXml.SettingsListsPath)) MyFunctions.WriteXml(new MyXml.MyLists());
                if (!File.Exists(MyXml.SettingsOptionsPath)) MyFunctions.WriteXml(new MyXml.MyOptions());

                MyInformation.SettingsGeneral = MyFunctions.ReadXml<MyXml.MyGeneral>();
                MyInformation.SettingsLists = MyFunctions.ReadXml<MyXml.MyLists>();
                MyInformation.SettingsStyling = MyFunctions.ReadXml<MyXml.MyStyling>();
                MyInformation.SettingsOptions = MyFunctions.ReadXml<MyXml.MyOptions>();
                
                // With multiple years off or no database name set, the name is forced to
                // "dalnotec" and saved. For example, AllowMultiYears false with DbName "x" still
                // ends up as "dalnotec".
                if (!MyInformation.SettingsGeneral.AllowMultiYears || string.IsNullOrEmpty(MyConnection.DbName))
                {
                    MyConnection.DbName = "dalnotec";
                    MyInformation.SettingsGeneral.Database = "dalnotec";
                    MyFunctions.WriteXml(MyInformation.SettingsGeneral);

                    // The configuration is changed only when that database already exists.
                    if (MyPatches.DbExists("dalnotec"))
                    {
                        MyConfigManager.ModifyConfigurationManager();
                    }
                }
                    
                if (MyInformation.SettingsGeneral.AllowMultiYears)
                {
                    var frmSelectDb = new General.FrmChooseDb(false);
                    frmSelectDb.BringToFront();
                    // The modal dialog must close before the splash form below is run.
                    frmSelectDb.ShowDialog();
                }

                System.Windows.Forms.Application.Run(new FrmSplash());
            }
            catch (Exception ex)
            {
               MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
               System.Windows.Forms.Application.Exit();
            }
        }
    }
}
