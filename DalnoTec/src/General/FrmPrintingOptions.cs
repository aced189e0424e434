/*
 * Lets the user pick a printer from the ones Windows reports through WMI and writes its name into
 * a text box owned by the caller. LoadPrinters sorts every Win32_Printer entry into a network list
 * or a local list, preselects the default printer, fills the detail labels and records in
 * _defaultNetwork which list holds the default. The constructor and Refresh then check the
 * matching radio, whose handlers enable only that list. Choosing a different local printer queries
 * WMI again for its details. The Choose button copies the selected name and closes the form.
 */
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;
using System.Management;
using System.Windows.Forms;

namespace DalnoTec.General
{
    public class FrmPrintingOptions : Office2010Form
    {
        /// <summary>
        /// This is the caller's text box, and the chosen printer name is written into it.
        /// </summary>
        private readonly TextBox _currentTextBox;
        /// <summary>
        /// Set by LoadPrinters to true when the default printer went into the network list, and to
        /// false when it went into the local list; the constructor and Refresh read it to decide
        /// which radio to check.
        /// </summary>
        private bool _defaultNetwork;
        private ComboBox cboLocalPrinters;
        private ComboBox cboNetworkPrinters;
        private RadioButton radioLocalPrinters;
        private RadioButton radioNetworkPrinters;
        private Button btnRefresh;
        private GroupBox groupBox1;
        private Label lblShared;
        private Label lblDeviceID;
        private Label lblDriver;
        private Label lblPort;
        private Label lblSharedValue;
        private Label lblDeviceIDValue;
        private Label lblDriverValue;
        private Label lblPortValue;
        private Label lblNameValue;
        private Label lblName;
        private Button btnChoose;
        private TableLayoutPanel tableLayoutPanel1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The text box is only stored here; it is written only when Choose is clicked with an
        /// entry selected in the active list.
        /// </summary>
        public FrmPrintingOptions(TextBox txtPrinter)
        {
            InitializeComponent();

            MyStyles.Office2010FormStyle(this, false, false, true);

            _currentTextBox = txtPrinter;
            LoadPrinters();
            // The radio must be set after LoadPrinters, because only then does _defaultNetwork
            // reflect the default printer. Checking it fires CheckedChanged, which enables the
            // matching list. If no printer is the default, the flag keeps its previous value.
            if (_defaultNetwork) radioNetworkPrinters.Checked = true;
            else radioLocalPrinters.Checked = true;
        }

        /// <summary>
        /// Rebuilds both lists from a fresh WMI query and re-checks the radio for the default
        /// printer's list; checking a radio that is already checked raises no CheckedChanged, and
        /// in that case the enabled list is already the right one.
        /// </summary>
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            LoadPrinters();
            if (_defaultNetwork) radioNetworkPrinters.Checked = true;
            else radioLocalPrinters.Checked = true;
        }

        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            // Whichever radio is checked decides which list supplies the name written to the
            // caller's text box.
            if ((radioLocalPrinters.Checked ? cboLocalPrinters : cboNetworkPrinters).SelectedItem == null) return;
            if (radioLocalPrinters.Checked)
                _currentTextBox.Text = cboLocalPrinters.SelectedItem.ToString();
            else
                _currentTextBox.Text = cboNetworkPrinters.SelectedItem.ToString();

            // Closing happens only after a name was written; the early return above leaves the
            // dialog open when the active list has no selection.
            Close();
        }

        private void cboLocalPrinters_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Clear the details first so a name that WMI no longer returns leaves the labels blank
            // instead of showing the previous printer.
            lblNameValue.Text = "";
            lblPortValue.Text = "";
            lblDriverValue.Text = "";
            lblDeviceIDValue.Text = "";
            lblSharedValue.Text = "";

            if (cboLocalPrinters.SelectedItem == null) return;

            // Backslashes are doubled and single quotes escaped so the name is valid inside a WQL
            // string literal; a share name such as \\srv\P is sent as \\\\srv\\P.
            ObjectQuery oQuery = new ObjectQuery("SELECT * FROM Win32_Printer WHERE Name = '" + ((string)cboLocalPrinters.SelectedItem).Replace("\\", "\\\\").Replace("'", "\\'") + "'");
            ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oQuery);
            ManagementObjectCollection oReturnCollection = oSearcher.Get();

            // If no printer matches, the labels stay blank; if several match, the values of the
            // last one remain. Shared is a WMI boolean and shows as True or False.
            foreach (ManagementObject oReturn in oReturnCollection)
            {
                lblNameValue.Text = oReturn["Name"].ToString();
                lblPortValue.Text = oReturn["PortName"].ToString();
                lblDriverValue.Text = oReturn["DriverName"].ToString();
                lblDeviceIDValue.Text = oReturn["DeviceID"].ToString();
                lblSharedValue.Text = oReturn["Shared"].ToString();
            }
        }

        private void LoadPrinters()
        {
            // Both lists are emptied so a refresh does not duplicate entries.
            cboNetworkPrinters.Items.Clear();
            cboLocalPrinters.Items.Clear();
            // Every printer is queried, and its port name decides the list it goes into.
            ObjectQuery oQuery = new ObjectQuery("SELECT * FROM Win32_Printer");
            ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oQuery);
            ManagementObjectCollection oReturnCollection = oSearcher.Get();

            // Reading Count runs the query; with no printers the loop is skipped and both lists
            // stay empty.
            if (oReturnCollection.Count > 0)
                foreach (ManagementObject oReturn in oReturnCollection)
                {
                    bool IsNetwork = false;
                    string[] str = oReturn["PortName"].ToString().Split('.');
                    if (oReturn["PortName"] != null && str.Length == 4)
                    {
                        cboNetworkPrinters.Items.Add(oReturn["Name"].ToString());
                        IsNetwork = true;
                    }
                    else
                        cboLocalPrinters.Items.Add(oReturn["Name"].ToString());

                    // Only the default printer fills the details and preselects its list entry.
                    // Selecting in the local list also raises SelectedIndexChanged, which runs its
                    // own query.
                    if ((bool)oReturn["Default"])
                    {
                        if (IsNetwork)
                        {
                            cboNetworkPrinters.SelectedItem = oReturn["Name"].ToString();
                            _defaultNetwork = true;
                        }
                        else
                        {
                            cboLocalPrinters.SelectedItem = oReturn["Name"].ToString();
                            _defaultNetwork = false;
                        }
                        // The labels are filled directly because only the local list has a
                        // selection handler; for a local default this repeats what that handler
                        // just wrote.
                        lblNameValue.Text = oReturn["Name"].ToString();
                        lblPortValue.Text = oReturn["PortName"].ToString();
                        lblDriverValue.Text = oReturn["DriverName"].ToString();
                        lblDeviceIDValue.Text = oReturn["DeviceID"].ToString();
                        lblSharedValue.Text = oReturn["Shared"].ToString();
                    }
                }
        }

        /// <summary>
        /// This handler and radioNetworkPrinters_CheckedChanged mirror each other and must stay
        /// consistent, so that exactly one list is enabled.
        /// </summary>
        private void radioLocalPrinters_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioLocalPrinters.Checked)
            {
                // Unchecking the network radio runs its handler with Checked false, which sets
                // this radio to true; it is already true, so no further event fires and the chain
                // stops.
                radioNetworkPrinters.Checked = false;
                cboNetworkPrinters.Enabled = false;
                cboLocalPrinters.Enabled = true;
            }
            else
            {
                // Checking the network radio runs its handler, which sets this radio to false;
                // that is already its value, so the mutual updates end after one step.
                radioNetworkPrinters.Checked = true;
                cboNetworkPrinters.Enabled = true;
                cboLocalPrinters.Enabled = false;
            }
        }

        private void radioNetworkPrinters_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioNetworkPrinters.Checked)
            {
                radioLocalPrinters.Checked = false;
                cboNetworkPrinters.Enabled = true;
                cboLocalPrinters.Enabled = false;
            }
            else
            {
                radioLocalPrinters.Checked = true;
                cboNetworkPrinters.Enabled = false;
                cboLocalPrinters.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not from a
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text, sizes and positions come from the form's resources through ApplyResources. This is
        /// also where the events are wired: Choose calls btnSelect_Click, and only the local list
        /// gets a SelectedIndexChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintingOptions));
            cboLocalPrinters = new ComboBox();
            cboNetworkPrinters = new ComboBox();
            radioLocalPrinters = new RadioButton();
            radioNetworkPrinters = new RadioButton();
            btnRefresh = new Button();
            groupBox1 = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            lblSharedValue = new Label();
            lblShared = new Label();
            lblDeviceIDValue = new Label();
            lblName = new Label();
            lblDriverValue = new Label();
            lblDeviceID = new Label();
            lblPortValue = new Label();
            lblPort = new Label();
            lblNameValue = new Label();
            lblDriver = new Label();
            btnChoose = new Button();
            groupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // cboLocalPrinters
            // 
            cboLocalPrinters.DropDownStyle = ComboBoxStyle.DropDownList;
            cboLocalPrinters.FormattingEnabled = true;
            resources.ApplyResources(cboLocalPrinters, "cboLocalPrinters");
            cboLocalPrinters.Name = "cboLocalPrinters";
            cboLocalPrinters.SelectedIndexChanged += cboLocalPrinters_SelectedIndexChanged;
            // 
            // cboNetworkPrinters
            // 
            cboNetworkPrinters.DropDownStyle = ComboBoxStyle.DropDownList;
            cboNetworkPrinters.FormattingEnabled = true;
            resources.ApplyResources(cboNetworkPrinters, "cboNetworkPrinters");
            cboNetworkPrinters.Name = "cboNetworkPrinters";
            // 
            // radioLocalPrinters
            // 
            resources.ApplyResources(radioLocalPrinters, "radioLocalPrinters");
            radioLocalPrinters.BackColor = System.Drawing.Color.Transparent;
            radioLocalPrinters.Name = "radioLocalPrinters";
            radioLocalPrinters.TabStop = true;
            radioLocalPrinters.UseVisualStyleBackColor = false;
            radioLocalPrinters.CheckedChanged += radioLocalPrinters_CheckedChanged;
            // 
            // radioNetworkPrinters
            // 
            resources.ApplyResources(radioNetworkPrinters, "radioNetworkPrinters");
            radioNetworkPrinters.BackColor = System.Drawing.Color.Transparent;
            radioNetworkPrinters.Name = "radioNetworkPrinters";
            radioNetworkPrinters.TabStop = true;
            radioNetworkPrinters.UseVisualStyleBackColor = false;
            radioNetworkPrinters.CheckedChanged += radioNetworkPrinters_CheckedChanged;
            // 
            // btnRefresh
            // 
            btnRefresh.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(btnRefresh, "btnRefresh");
            btnRefresh.ForeColor = System.Drawing.Color.Blue;
            btnRefresh.Image = Properties.Resources.img_Refresh;
            btnRefresh.Name = "btnRefresh";
            btnRefresh.UseVisualStyleBackColor = false;
            btnRefresh.Click += btnRefresh_Click;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(lblSharedValue, 1, 4);
            tableLayoutPanel1.Controls.Add(lblShared, 0, 4);
            tableLayoutPanel1.Controls.Add(lblDeviceIDValue, 1, 3);
            tableLayoutPanel1.Controls.Add(lblName, 0, 0);
            tableLayoutPanel1.Controls.Add(lblDriverValue, 1, 2);
            tableLayoutPanel1.Controls.Add(lblDeviceID, 0, 3);
            tableLayoutPanel1.Controls.Add(lblPortValue, 1, 1);
            tableLayoutPanel1.Controls.Add(lblPort, 0, 1);
            tableLayoutPanel1.Controls.Add(lblNameValue, 1, 0);
            tableLayoutPanel1.Controls.Add(lblDriver, 0, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblSharedValue
            // 
            resources.ApplyResources(lblSharedValue, "lblSharedValue");
            lblSharedValue.Name = "lblSharedValue";
            // 
            // lblShared
            // 
            resources.ApplyResources(lblShared, "lblShared");
            lblShared.Name = "lblShared";
            // 
            // lblDeviceIDValue
            // 
            resources.ApplyResources(lblDeviceIDValue, "lblDeviceIDValue");
            lblDeviceIDValue.Name = "lblDeviceIDValue";
            // 
            // lblName
            // 
            resources.ApplyResources(lblName, "lblName");
            lblName.Name = "lblName";
            // 
            // lblDriverValue
            // 
            resources.ApplyResources(lblDriverValue, "lblDriverValue");
            lblDriverValue.Name = "lblDriverValue";
            // 
            // lblDeviceID
            // 
            resources.ApplyResources(lblDeviceID, "lblDeviceID");
            lblDeviceID.Name = "lblDeviceID";
            // 
            // lblPortValue
            // 
            resources.ApplyResources(lblPortValue, "lblPortValue");
            lblPortValue.Name = "lblPortValue";
            // 
            // lblPort
            // 
            resources.ApplyResources(lblPort, "lblPort");
            lblPort.Name = "lblPort";
            // 
            // lblNameValue
            // 
            resources.ApplyResources(lblNameValue, "lblNameValue");
            lblNameValue.Name = "lblNameValue";
            // 
            // lblDriver
            // 
            resources.ApplyResources(lblDriver, "lblDriver");
            lblDriver.Name = "lblDriver";
            // 
            // btnChoose
            // 
            btnChoose.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(btnChoose, "btnChoose");
            btnChoose.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            btnChoose.Image = Properties.Resources.img_Ok;
            btnChoose.Name = "btnChoose";
            btnChoose.UseVisualStyleBackColor = false;
            btnChoose.Click += btnSelect_Click;
            // 
            // FrmPrintingOptions
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Bisque;
            Controls.Add(btnChoose);
            Controls.Add(groupBox1);
            Controls.Add(btnRefresh);
            Controls.Add(radioNetworkPrinters);
            Controls.Add(radioLocalPrinters);
            Controls.Add(cboNetworkPrinters);
            Controls.Add(cboLocalPrinters);
            Name = "FrmPrintingOptions";
            groupBox1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
