/*
 * Backs up and restores application data in one dialog, with each button running one backup or
 * restore job. Most handlers catch any exception and pass it to the shared error message helper.
 * Restores that change data, styling or transactions set _restart; FormClosing then reads that
 * flag and turns it into the form's DialogResult. Load hides the spinner and sets each file
 * dialog's filter and default name before any button is used. Images are zipped with Ionic.Zip,
 * and the stock and accounts backup first writes a file to the default backup directory, then
 * copies it to a path the user picks.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Tools;
using DalnoTec.LiteDb;
using CodeTecLib;

namespace DalnoTec.General
{
    public partial class FrmBackup : Syncfusion.Windows.Forms.Office2010Form
    {
        //Constants
        private const string UploadStockAcc = "account_stock_backup";

        //Variables
        private bool _restart;



        public FrmBackup()
        {
            // The designer controls are built first, so the styling call works on a form that
            // already has its controls.
            InitializeComponent();

            //Style controls correctly
            MyStyles.Office2010FormStyle(this, false, true, true);
        }



        /// <summary>
        /// Full data backup: MyBackup.BackupByFileDialog asks for the target file and writes it.
        /// This handler does not set the restart flag.
        /// </summary>
        private void btnBData_Click(object sender, EventArgs e)
        {
            try
            {
                MyBackup.BackupByFileDialog(true, true);

            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// The warning is shown only when both image folders are empty; if either one holds files,
        /// an archive is made. If a folder does not exist, Directory.GetFiles throws and the error
        /// goes to the catch below.
        /// </summary>
        private void btnBImages_Click(object sender, EventArgs e)
        {
            try
            {
                //Check if there are images in the image directory
                if(Directory.GetFiles(MyInformation.SettingsGeneral.StockImagesPath).ToList().Count == 0 &&
                   Directory.GetFiles(MyInformation.SettingsGeneral.ClientImagesPath).ToList().Count == 0)
                {
                    MyInformation.Msg.ShowWarningMessage(Properties.Resources.msg_NoImages);
                    return;
                }

                //Save file directory
                if(dlgSaveImages.ShowDialog() != DialogResult.OK) return;

                imgSpinner.Show();

                //Zip up the files and save in specified backup directory
                using (Ionic.Zip.ZipFile fileZip = new Ionic.Zip.ZipFile())
                {
                    // Each folder goes under a folder of its own in the archive (Stock, Clients),
                    // so images of the same name in both are kept apart and go back where they
                    // came from.
                    fileZip.AddDirectory(MyInformation.SettingsGeneral.StockImagesPath, "Stock");
                    fileZip.AddDirectory(MyInformation.SettingsGeneral.ClientImagesPath, "Clients");
                    fileZip.Save(dlgSaveImages.FileName);
                }

                imgSpinner.Hide();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// Copies the styling settings file unchanged to the chosen path, replacing any file
        /// already there.
        /// </summary>
        private void btnBSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (dlgSaveOptionsTranx.ShowDialog() != DialogResult.OK) return;

                File.Copy(MyXml.SettingsStylingPath, dlgSaveOptionsTranx.FileName, true);

                MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// The progress indicator runs only while the backup itself runs. It is stopped before the
        /// save dialog opens, and the catch stops it too when the backup throws.
        /// </summary>
        private void btnBStockAcc_Click(object sender, EventArgs e)
        {
            CodeTecProgress progress = new CodeTecProgress();
            
            try
            {
                progress.StartProgress();

                //Backup Offline
                MyBackup.BackupFtp(UploadStockAcc, false, MySql.Data.MySqlClient.RowsDataExportMode.OnDuplicateKeyUpdate);

                progress.StopProgress();

                // Picks up the file the backup just wrote, e.g.
                // "<DefaultBackupDirectory>\account_stock_backup.elvevo". If the save dialog is
                // cancelled, that copy stays in the default directory.
                var backupDir = MyBackup.DefaultBackupDirectory + @"\" + UploadStockAcc + ".elvevo";

                //Save file
                if (dlgSaveDb.ShowDialog() != DialogResult.OK) return;
                // Overwrites the chosen target if it already exists.
                File.Copy(backupDir, dlgSaveDb.FileName, true);
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                progress.StopProgress();
            }
        }

        /// <summary>
        /// Nothing happens here: the designer gives this button DialogResult.OK, so a click closes
        /// the form, and FormClosing then replaces that result.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only a restore that returns true marks the form for restart.
        /// </summary>
        private void btnRData_Click(object sender, EventArgs e)
        {
            try
            {
                //Restore offline
                if (MyBackup.RestoreByFileDialog(true, true, false))
                    _restart = true;

            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        private void btnRImages_Click(object sender, EventArgs e)
        {
            try
            {
                //Open file directory
                if (dlgOpenImages.ShowDialog() != DialogResult.OK) return;
                // Guards against a path that no longer exists between the dialog closing and the
                // zip being opened.
                if (!File.Exists(dlgOpenImages.FileName)) return;

                imgSpinner.Show();

                //Unzip files into ElveVo images directories
                using (Ionic.Zip.ZipFile fileZip = new Ionic.Zip.ZipFile(dlgOpenImages.FileName))
                {
                    // The images under Stock go to the stock folder and those under Clients to the
                    // client folder. An older archive, with its images at the root, has them
                    // extracted into both folders.
                    fileZip.FlattenFoldersOnExtract = true;
                    // Directory entries are skipped, and flattening drops the folder part of each
                    // name, so "Stock/a.jpg" is written as "a.jpg". Traced through the two tests,
                    // "Stock/a.jpg" fails the second and goes only to the stock folder, while a
                    // root entry "a.jpg" passes both. Existing files are overwritten.
                    foreach (Ionic.Zip.ZipEntry entry in fileZip.Where(s => !s.IsDirectory))
                    {
                        if (!entry.FileName.StartsWith("Clients/"))
                            entry.Extract(MyInformation.SettingsGeneral.StockImagesPath, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                        if (!entry.FileName.StartsWith("Stock/"))
                            entry.Extract(MyInformation.SettingsGeneral.ClientImagesPath, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                    }
                }

                imgSpinner.Hide();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// Overwrites the styling settings file with the chosen file, then flags a restart.
        /// </summary>
        private void btnRSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (dlgOpenOptionsTranx.ShowDialog() != DialogResult.OK) return;
                if (!File.Exists(dlgOpenOptionsTranx.FileName)) return;

                File.Copy(dlgOpenOptionsTranx.FileName, MyXml.SettingsStylingPath, true);

                _restart = true;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }

        /// <summary>
        /// Accounts and stock are rechecked only when the restore returns true.
        /// </summary>
        private void btnRStockAcc_Click(object sender, EventArgs e)
        {
            CodeTecProgress progress = new CodeTecProgress();
            
            try
            {
                //Restore off line
                if (MyBackup.RestoreByFileDialog(true, true, false))
                {
                    //Refresh account & stock
                    DalnoTec.Tools.MyFunctions.CheckAccounts(false, 0, "");
                    DalnoTec.Tools.MyFunctions.CheckStock(false, null, "");
                }
                // The flag is set whatever the restore returns, so closing asks about restarting
                // after any restore attempt that does not throw.
                _restart = true;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
            finally
            {
                // Runs on every path, including success, failure and a restore that returns false.
                progress.StopProgress();
            }
        }

        /// <summary>
        /// The caller receives Yes or No when a restart was flagged, depending on the answer, and
        /// Cancel otherwise, even if the form was closed with the OK button.
        /// </summary>
        private void FrmBackup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_restart)
            {
                var result = MyInformation.Msg.ShowQuestionMessage(Properties.Resources.msg_RestartApp,
                    MessageBoxButtons.YesNo);

                DialogResult = result == DialogResult.Yes
                    ? DialogResult.Yes
                    : DialogResult.No;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void FrmBackup_Load(object sender, EventArgs e)
        {
            imgSpinner.Hide();
            dlgSaveImages.Filter = dlgOpenImages.Filter = @"Zip Files (*.zip)|*.zip";
            // The same pair of dialogs serves both the styling files and the transaction files, so
            // both use the .db filter.
            dlgSaveOptionsTranx.Filter = dlgOpenOptionsTranx.Filter = @"Option Files (*.db)|*.db";
            dlgSaveDb.Filter = "ElveVo Files (*.elvevo)|*.elvevo";

            // SaveFileDialog adds the filter's extension by default, so for example "images" is
            // saved as "images.zip".
            dlgSaveImages.FileName = "images";
            dlgSaveOptionsTranx.FileName = "file";
            dlgSaveDb.FileName = "stock_accounts";
        }

        private void btnBTransactions_Click(object sender, EventArgs e)
        {
            if (dlgSaveOptionsTranx.ShowDialog() != DialogResult.OK) return;

            LiteDbClasses liteDbClasses = new LiteDbClasses();
            // .Date trims the time of day, so a picker showing 14:30 on a given day passes 00:00
            // of that day as the range bound.
            liteDbClasses.ExportTransactions(dteFrom.Value.Date, dteTo.Value.Date, dlgSaveOptionsTranx.FileName, true);
        }

        private void btnRTransactions_Click(object sender, EventArgs e)
        {
            try
            {
                if (dlgOpenOptionsTranx.ShowDialog() != DialogResult.OK) return;
                if (!File.Exists(dlgOpenOptionsTranx.FileName)) return;

                LiteDbClasses liteDbClasses = new LiteDbClasses();
                // The checkbox decides whether imported transactions update existing ones. The
                // restart flag is set only if the import does not throw.
                liteDbClasses.ImportTransactions(dlgOpenOptionsTranx.FileName, true, chkUpdateExisting.Checked);

                _restart = true;

            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }
    }
}
