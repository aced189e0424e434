/*
 * Coordinates startup between the UI thread, a background worker and a 10 ms timer, with static
 * MyInformation, MyConnection and Settings.Default as the shared state. The Shown handler fills in
 * folders, report paths and the database name before the worker reads any of them. The worker
 * brings up MySQL on the primary machine, rewrites the connection configuration and builds the
 * view cache. The timer counts only after the worker finishes, and click handlers pause it while a
 * dialog or mail send is running. Every handler catches its own exceptions, shows and logs them,
 * and asks the application to exit.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CodeTecLib;
using DalnoTec.Data;
using DalnoTec.General;
using DalnoTec.Properties;
using DalnoTec.Tools;
using Microsoft.Win32;
using MyConfigManager = DalnoTec.Tools.MyConfigManager;

namespace DalnoTec.Others
{
    /// <summary>
    /// Startup splash. Shown starts the worker, which starts the server, patches and builds the
    /// view cache. When the worker completes, the timer counts to 100% and then loads settings and
    /// opens the login window.
    /// </summary>
    public class FrmSplash : Form
    {

        #region {1.0 constructor}

        /// <summary>
        /// Counts timer ticks and is never reset, so stopping and restarting the timer from a click
        /// handler resumes from the same value instead of starting over.
        /// </summary>
        private int _percentage;

        public FrmSplash()
        {
            // The designer code wires the Load, Shown, worker and timer handlers and creates the
            // timer stopped.
            InitializeComponent();
        }
        #endregion

        #region {2.0 methods}

        // Load main tables
        [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
        [SuppressMessage("ReSharper", "LocalizableElement")]
        private void LoadInfo()
        {
            try
            {
                // One context reads every lookup table, and the results are stored in static
                // MyInformation members that later forms read.
                using (var dc = new Entities())
                {
                    // The date format is changed only when the option is on and the user is an
                    // administrator. A missing registry key is skipped.
                    if (MyInformation.SettingsOptions.ChangeDateFormatOnStartUp && MyFunctions.IsAdministrator())
                    {
                        // Write access, the true argument, is needed for SetValue. The pattern
                        // changes the current user's short date to day.month.four-digit year.
                        RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\International", true);
                        key?.SetValue("sShortDate", "dd.MM.yyyy");
                        key?.Close();
                    }
                    // ToList and First run the queries before the context is disposed, so the
                    // stored lists stay usable after the using block ends.
                    MyInformation.TypeTranx = dc.type_tranx.ToList();
                    // First throws when settings or nexts has no row, and Currencies[0] throws
                    // when currencies is empty. Options may stay null. Any failure is logged and
                    // the application exits.
                    MyInformation.Settings = dc.settings.First();
                    MyInformation.Translations = dc.translations.ToList();
                    MyInformation.Options = dc.options.FirstOrDefault();
                    MyInformation.Next = dc.nexts.First();
                    MyInformation.Currencies = dc.currencies.ToList();
                    // No ordering is applied, so the name comes from whichever currency row the
                    // query returns first.
                    MyInformation.LcCurrencyName = MyInformation.Currencies[0].Name;
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                Application.Exit();
            }
        }

        /// <summary>
        /// This runs on a worker thread, so any dialog must be marshalled to the UI thread. Its own
        /// catch handles failures, so e.Error in the completion handler is set only if that catch
        /// throws.
        /// </summary>
        private void BackgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                if (MyInformation.SettingsGeneral.IsPrimary)
                {
                    // Only the first line of the bin path file is used. An empty file or an empty
                    // first line opens the wizard and skips the service start, patches and view
                    // cache. A missing file throws, which ends in exit.
                    string binPath = File.ReadLines(MyInformation.MySqlBinPath).FirstOrDefault();
                    if (!string.IsNullOrEmpty(binPath))
                        MyInformation.MySqlPath = binPath;
                    else
                    {
                        // Invoke blocks the worker until the wizard closes. The return still lets
                        // RunWorkerCompleted run, which then exits if mysqld is not running.
                        Invoke(new Action(() => new FrmWizard().ShowDialog())); // a dialog belongs to the UI thread
                        return;
                    }
                    // Start Service 
                    if (!CodeTecFunctions.IsProcessRunning("mysqld") && MyInformation.SettingsGeneral.MySqlAsService && !string.IsNullOrEmpty(MyInformation.MySqlPath))
                    {
                        // An existing service is started only when stopped. Otherwise one is
                        // created from the bin path, and the code waits one second before starting
                        // it.
                        if (CodeTecMySQLService.ServiceExists("MySQL"))
                        {
                            if (!CodeTecMySQLService.ServiceIsRunning("MySQL"))
                                CodeTecMySQLService.StartService("MySQL");
                        }
                        else
                        {
                            CodeTecMySQLService.CreateMySQLService(MyInformation.MySqlPath);
                            Thread.Sleep(1000);
                            CodeTecMySQLService.StartService("MySQL");
                        }
                    }
                }
               
                // This runs on every machine, not only the primary, and comes before the contexts
                // opened below and in StartUpView.
                MyConfigManager.ModifyConfigurationManager();

                // The process is checked again because the service may not have been requested or
                // may have failed to start.
                if (MyInformation.SettingsGeneral.IsPrimary && CodeTecFunctions.IsProcessRunning("mysqld"))
                {
                           // Runs before the patches and the query, passing the stored connection
                           // password and the bin path for the root user.
                           MyFunctions.UpdateUser("", MyConnection.Password, MyInformation.MySqlPath, "*", "root");
                           // Execute Patches
                           using (var dc = new Entities())
                           {
                               // Patches run first only if the database already exists. The query
                               // then runs and patches run again.
                               if (dc.Database.Exists()) MyPatches.RunPatches();
                           }
                           // Runs on a plain connection built by ConString rather than through the
                           // Entities context.
                           MyConnection.ExecuteQuery(MyConnection.ConString(false, ""), MyConnection.Query());
                           MyPatches.RunPatches();
                }
                // Runs on every machine, including a primary whose server did not start.
                StartUpView();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                Application.Exit();
            }
        }

        /// <summary>
        /// The view cache file is named after the product and kept next to the executable. It is
        /// rebuilt only when the saved LastVersion differs from the running version or the file is
        /// missing. Saving LastVersion afterwards makes later starts of the same version skip this
        /// block.
        /// </summary>
        private void StartUpView() // improve startup performance, due to a EF issue
        {
            // The context exists only so the view cache factory can be attached to it.
            using (var dc = new Entities())
            {
                // For example, the startup folder plus a backslash plus the product name and
                // ".xml".
                var xmlPath = Application.StartupPath + "\\" + Application.ProductName + ".xml";
                // The versions are compared as strings, so any difference, a downgrade included,
                // triggers a rebuild.
                if (!Settings.Default.LastVersion.Equals(Application.ProductVersion) || !File.Exists(xmlPath))
                {
                    // The old file is deleted so views for the current model are written fresh,
                    // not read from a previous version's file.
                    if (File.Exists(xmlPath))
                        File.Delete(xmlPath);
                    InteractivePreGeneratedViews.InteractiveViews.SetViewCacheFactory(
                        dc, new InteractivePreGeneratedViews.FileViewCacheFactory(xmlPath));
                    // Saving persists the value, so the next start compares against this version.
                    Settings.Default.LastVersion = Application.ProductVersion;
                    Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread, so showing controls and starting the timer here is allowed.
        /// </summary>
        private void BackgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    MyInformation.Msg.ShowWarningMessage("Error: " + e.Error.Message);
                    Application.Exit();
                }
                else
                {
                    // The loading image appears, and becomes clickable through imgWizard_Click,
                    // only once the worker has finished. It is hidden again at 90%.
                    imgWizard.Show();
                    // The primary machine cannot continue without a running server.
                    if (MyInformation.SettingsGeneral.IsPrimary && !CodeTecFunctions.IsProcessRunning("mysqld"))
                    {
                        MyInformation.Msg.ShowErrorMessage("MySQL not running");
                        Application.Exit();
                        return;
                    }
                    // The timer starts only after the worker has finished. The countdown, and
                    // LoadInfo at 100%, therefore always run after the service start and patches.
                    timer1.Start();
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                Application.Exit();
            }
        }

        private void frmSplash_Load(object sender, EventArgs e)
        {
            // Load runs before Shown, so the version label is filled before any startup work
            // begins.
            lblVersion.Text = "v. " + Application.ProductVersion;
        }
        #endregion

        #region {3.0 Events}

        /// <summary>
        /// Shown fires after the form is first displayed, so the splash is visible while folders
        /// are created and the worker starts.
        /// </summary>
        private void frmSplash_Shown(object sender, EventArgs e)
        {
            try
            {
                if (!Directory.Exists(MyInformation.SettingsGeneral.StockImagesPath)) Directory.CreateDirectory(MyInformation.SettingsGeneral.StockImagesPath);
                if (!Directory.Exists(MyInformation.SettingsGeneral.ClientImagesPath)) Directory.CreateDirectory(MyInformation.SettingsGeneral.ClientImagesPath);
                if (!Directory.Exists(MyInformation.SettingsGeneral.CloudBackupPath)) Directory.CreateDirectory(MyInformation.SettingsGeneral.CloudBackupPath);
                // The fallback folder ends in a backslash. The Equals check below is a plain
                // string comparison, so a stored path spelled differently counts as a different
                // folder.
                var appReportsPath = Application.StartupPath + @"\frx\";
                var reportsPath = MyInformation.SettingsGeneral.ReportPath;
                // An empty report path falls back to the application's frx folder and is stored
                // back in SettingsGeneral.
                if (string.IsNullOrEmpty(MyInformation.SettingsGeneral.ReportPath)) reportsPath = MyInformation.SettingsGeneral.ReportPath = appReportsPath;
                // Each report path is the folder plus a fixed file name, and these are set before
                // the worker or login use them.
                MyInformation.ReportPathInvoices = reportsPath + "\\Invoice.frx"; 
                MyInformation.ReportPathAccountBalance = reportsPath + "\\AccountBalance.frx";
                MyInformation.ReportPathTrialBalance = reportsPath + "\\TrialBalance.frx";
                MyInformation.ReportPathProfile = reportsPath + "\\Profile.frx";
                MyInformation.ReportPathStockQty = reportsPath + "\\StockQty.frx";
                MyInformation.ReportPathSalesBy = reportsPath + "\\Sales.frx";
                MyInformation.ReportPathJournal = reportsPath + "\\Journal.frx";
                // verify if reports are in default reports path
                if (!appReportsPath.Equals(reportsPath))
                {
                    // Copy reports if absent
                    var files = Directory.GetFiles(appReportsPath);
                    // Cutting off the source folder's length leaves the bare file name, so the
                    // startup folder's frx\Invoice.frx gives Invoice.frx, which is then joined to
                    // both folders.
                    foreach (var fileName in from filePathSource in files
                                             select filePathSource.Substring(appReportsPath.Length))
                    {
                        var dest = Path.Combine(reportsPath, fileName);
                        // Existing files in the custom folder are never overwritten, so reports
                        // edited there are kept. The false argument makes Copy throw rather than
                        // replace a file.
                        if (!File.Exists(dest))
                            File.Copy(Path.Combine(appReportsPath, fileName), dest, false);
                    }
                }
                // An empty database name gets the default and is written to the settings XML.
                if (string.IsNullOrEmpty(MyConnection.DbName))
                {
                    // DbName is set before the worker starts, so the connections it opens use this
                    // name.
                    MyConnection.DbName = "dalnotec";
                    MyInformation.SettingsGeneral.Database = @"dalnotec";
                    MyFunctions.WriteXml(MyInformation.SettingsGeneral);
                }
                // Start
                if (!backgroundWorker1.IsBusy)
                {
                    // The IsBusy guard keeps RunWorkerAsync from throwing if the worker is already
                    // running.
                    backgroundWorker1.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                Application.Exit();
            }
        }

        private void imgWizard_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while the worker is still starting or patching the database.
            if (backgroundWorker1.IsBusy) return;
            // The timer is not restarted here, so the countdown stays paused after the wizard
            // closes.
            timer1.Stop();
            var frm = new FrmWizard();
            frm.ShowDialog();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // At the 10 ms interval, 100 ticks take at least about one second before login.
            _percentage++;
            // The label shows the current count, for example 37%.
            lblLoading.Text = _percentage + @"%";
            // The optional LoadEf6 window is shown modally and minimized at 5%.
            if (_percentage == 5)
                if (MyInformation.SettingsOptions.CreateStartUpView)
                {
                    // The window is minimized, so it is shown modally without covering the splash.
                    var frm = new LoadEf6
                    {
                        WindowState = FormWindowState.Minimized
                    };
                    frm.ShowDialog();
                }

            // From 90% the wizard image can no longer be clicked.
            if (_percentage == 90)
                imgWizard.Hide();
            // The checks use equality, so each step fires once. The timer is stopped before
            // LoadInfo so the count never passes 100.
            if (_percentage != 100) return;
            timer1.Stop();
            try
            {
                // LoadInfo handles its own errors, so this catch mainly sees failures from
                // creating or showing the login form.
                LoadInfo();
                FrmLogin frmLogin = new FrmLogin();
                frmLogin.Show();
                // Hide keeps the splash form alive instead of closing it.
                Hide();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                Application.Exit();
            }

        }

        /// <summary>
        /// Wired to imgCodeTec. Unlike imgWizard_Click it has no IsBusy check, so the wizard can
        /// open while the worker runs, and the timer stays stopped afterwards.
        /// </summary>
        private void imgAlternative_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            var frm = new FrmWizard();
            frm.ShowDialog();
        }


        private void imgDownloadSetup_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            // The countdown pauses while the question is open and resumes after, so login does not
            // open behind the dialog.
            var result = MyInformation.Msg.ShowQuestionMessage("Download?", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
                Process.Start(@"http://downloads.example/Apps/DalnoTec_Setup.msi");
            // If the worker is still busy, the completion handler starts the timer later. Starting
            // it here would let LoadInfo run before the server and patches are ready.
            if (!backgroundWorker1.IsBusy) timer1.Start();
        }

        private void imgSendErrors_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            // Shows progress while the logs are sent on the UI thread.
            var progress = new CodeTecProgress();
            try
            {
                progress.StartProgress();
                MyInformation.CodeTecMail.SendErrorLogsByEmail("errors@mail.example", Application.ProductName, Application.CompanyName);
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
            finally
            {
                // Runs whether sending succeeded or failed, so the progress display always closes
                // and the countdown resumes if the worker is idle.
                progress.StopProgress();
                if (!backgroundWorker1.IsBusy) timer1.Start();
            }

        }
        #endregion

        #region auto-dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing the container also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 10 ms timer interval sets the pace of the countdown, and imgWizard starts hidden.
        /// imgCodeTec's click goes to imgAlternative_Click, and the marquee progress bar animates
        /// on its own, apart from the percentage.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSplash));
            this.lblLoading = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.imgLogo = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.grpWelcome = new System.Windows.Forms.GroupBox();
            this.imgCodeTec = new System.Windows.Forms.PictureBox();
            this.imgSendErrors = new System.Windows.Forms.PictureBox();
            this.imgDownloadSetup = new System.Windows.Forms.PictureBox();
            this.imgWizard = new System.Windows.Forms.PictureBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).BeginInit();
            this.grpWelcome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCodeTec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSendErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDownloadSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgWizard)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLoading
            // 
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("Palatino Linotype", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoading.ForeColor = System.Drawing.Color.Black;
            this.lblLoading.Location = new System.Drawing.Point(5, 289);
            this.lblLoading.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(496, 22);
            this.lblLoading.TabIndex = 5;
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Palatino Linotype", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.Red;
            this.lblVersion.Location = new System.Drawing.Point(16, 247);
            this.lblVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(22, 19);
            this.lblVersion.TabIndex = 8;
            this.lblVersion.Text = "v.";
            // 
            // imgLogo
            // 
            this.imgLogo.BackColor = System.Drawing.Color.Transparent;
            this.imgLogo.BackgroundImage = global::DalnoTec.Properties.Resources._default;
            this.imgLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.imgLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgLogo.Location = new System.Drawing.Point(6, 23);
            this.imgLogo.Name = "imgLogo";
            this.imgLogo.Size = new System.Drawing.Size(495, 255);
            this.imgLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgLogo.TabIndex = 9;
            this.imgLogo.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker1_RunWorkerCompleted);
            // 
            // grpWelcome
            // 
            this.grpWelcome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grpWelcome.Controls.Add(this.imgCodeTec);
            this.grpWelcome.Controls.Add(this.imgSendErrors);
            this.grpWelcome.Controls.Add(this.imgDownloadSetup);
            this.grpWelcome.Controls.Add(this.imgWizard);
            this.grpWelcome.Controls.Add(this.lblLoading);
            this.grpWelcome.Controls.Add(this.progressBar1);
            this.grpWelcome.Controls.Add(this.lblVersion);
            this.grpWelcome.Controls.Add(this.imgLogo);
            this.grpWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpWelcome.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpWelcome.Location = new System.Drawing.Point(0, 0);
            this.grpWelcome.Name = "grpWelcome";
            this.grpWelcome.Size = new System.Drawing.Size(507, 351);
            this.grpWelcome.TabIndex = 20;
            this.grpWelcome.TabStop = false;
            this.grpWelcome.Text = "Welcome";
            // 
            // imgCodeTec
            // 
            this.imgCodeTec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgCodeTec.Image = global::DalnoTec.Properties.Resources.default1;
            this.imgCodeTec.Location = new System.Drawing.Point(418, 202);
            this.imgCodeTec.Name = "imgCodeTec";
            this.imgCodeTec.Size = new System.Drawing.Size(77, 64);
            this.imgCodeTec.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgCodeTec.TabIndex = 23;
            this.imgCodeTec.TabStop = false;
            this.imgCodeTec.Click += new System.EventHandler(this.imgAlternative_Click);
            // 
            // imgSendErrors
            // 
            this.imgSendErrors.Image = global::DalnoTec.Properties.Resources.img_Up;
            this.imgSendErrors.Location = new System.Drawing.Point(44, 41);
            this.imgSendErrors.Name = "imgSendErrors";
            this.imgSendErrors.Size = new System.Drawing.Size(20, 20);
            this.imgSendErrors.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgSendErrors.TabIndex = 22;
            this.imgSendErrors.TabStop = false;
            this.imgSendErrors.Click += new System.EventHandler(this.imgSendErrors_Click);
            // 
            // imgDownloadSetup
            // 
            this.imgDownloadSetup.Image = global::DalnoTec.Properties.Resources.img_Down;
            this.imgDownloadSetup.Location = new System.Drawing.Point(18, 41);
            this.imgDownloadSetup.Name = "imgDownloadSetup";
            this.imgDownloadSetup.Size = new System.Drawing.Size(20, 20);
            this.imgDownloadSetup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgDownloadSetup.TabIndex = 21;
            this.imgDownloadSetup.TabStop = false;
            this.imgDownloadSetup.Click += new System.EventHandler(this.imgDownloadSetup_Click);
            // 
            // imgWizard
            // 
            this.imgWizard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgWizard.Image = global::DalnoTec.Properties.Resources.ajaxloading;
            this.imgWizard.Location = new System.Drawing.Point(451, 41);
            this.imgWizard.Name = "imgWizard";
            this.imgWizard.Size = new System.Drawing.Size(44, 50);
            this.imgWizard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgWizard.TabIndex = 20;
            this.imgWizard.TabStop = false;
            this.imgWizard.Visible = false;
            this.imgWizard.Click += new System.EventHandler(this.imgWizard_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(5, 314);
            this.progressBar1.MarqueeAnimationSpeed = 1;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(496, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 19;
            // 
            // FrmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(507, 351);
            this.Controls.Add(this.grpWelcome);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmSplash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Splash";
            this.Load += new System.EventHandler(this.frmSplash_Load);
            this.Shown += new System.EventHandler(this.frmSplash_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
            this.grpWelcome.ResumeLayout(false);
            this.grpWelcome.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCodeTec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSendErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDownloadSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgWizard)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region auto-generated
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.PictureBox imgLogo;
        /// <summary>
        /// Created inside components, so it is disposed with the form.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Not added to components, and its handlers are wired in InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.GroupBox grpWelcome;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.PictureBox imgWizard;
        private System.Windows.Forms.PictureBox imgDownloadSetup;
        private System.Windows.Forms.PictureBox imgSendErrors;
        private System.Windows.Forms.PictureBox imgCodeTec;
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
