/*
 * A numeric keypad dialog for entering a quantity into a text box supplied by the caller. Each
 * digit button appends its characters to txtQty, and OK or Enter hand the text to _Return, which
 * is the single exit path. _Return writes the value back to the caller's box and closes the form.
 * Keyboard typing into txtQty is filtered by a library helper on KeyPress. InitializeComponent
 * builds and wires every control once, using SetupKey for the fourteen keypad buttons.
 */
using CodeTecLib;
using DalnoTec.Tools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MessageBox = System.Windows.Forms.MessageBox;

namespace DalnoTec.General
{
    public class FrmCalculator : Syncfusion.Windows.Forms.Office2010Form
    {
        /// <summary>
        /// Target for the result; if it is null, the entered value is discarded when the form
        /// closes.
        /// </summary>
        private readonly TextBox _textbox;
        private TextBox txtQty;
        private Button btnC;
        private Button btn7;
        private Button btn0;
        private Button btn9;
        private Button btn1;
        private Button btn8;
        private Button btn2;
        private Button btn6;
        private Button btn3;
        private Button btn5;
        private Button btn4;
        private Button btnDot;
        private Button btn000;
        private Button btn00;
        private Button btnOK;
        private TableLayoutPanel tableLayoutPanel1;
        private IContainer components = null;

        public FrmCalculator(TextBox textBox)
        {
            InitializeComponent();

            MyStyles.Office2010FormStyle(this, false, false, true);

            _textbox = textBox;
        }

        /// <summary>
        /// Blank or whitespace-only input becomes "1", so pressing OK on an empty box writes "1".
        /// Other text is copied untrimmed, and the form closes in every case.
        /// </summary>
        private void _Return()
        {
            if (txtQty.Text.Trim().Length==0)
                txtQty.Text = "1";
            if (_textbox != null)
                _textbox.Text = txtQty.Text;
            Close();
        }

        private void btn0_Click(object sender, EventArgs e)
        {
            txtQty.Text = txtQty.Text + "0";
        }

        private void btn00_Click(object sender, EventArgs e)
        {
            txtQty.Text = txtQty.Text + "00";
        }

        private void btn000_Click(object sender, EventArgs e)
        {
            txtQty.Text = txtQty.Text + "000";
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            txtQty.Text = txtQty.Text + "1";
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            txtQty.Text = txtQty.Text + "2";
        }

        private void btn3_Click(object sender, EventArgs e)
        {
            txtQty.Text = txtQty.Text + "3";
        }

        private void btn4_Click(object sender, EventArgs e)
        {
            txtQty.Text = txtQty.Text + "4";
        }

        private void btn5_Click(object sender, EventArgs e)
        {
            txtQty.Text = txtQty.Text + "5";
        }

        private void btn6_Click(object sender, EventArgs e)
        {
            txtQty.Text = txtQty.Text + "6";
        }

        private void btn7_Click(object sender, EventArgs e)
        {
            txtQty.Text = txtQty.Text + "7";
        }

        private void btn8_Click(object sender, EventArgs e)
        {
            txtQty.Text = txtQty.Text + "8";
        }

        private void btn9_Click(object sender, EventArgs e)
        {
            txtQty.Text = txtQty.Text + "9";
        }

        private void btnC_Click(object sender, EventArgs e)
        {
            txtQty.Text = "";
        }

        /// <summary>
        /// Only the first dot is appended, so pressing the key on "12." leaves "12." unchanged.
        /// Typed dots go through the KeyPress filter instead of this check.
        /// </summary>
        private void btnDot_Click(object sender, EventArgs e)
        {
            if (txtQty.Text.Contains("."))
            {

            }
            else
                txtQty.Text = txtQty.Text + ".";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _Return();
        }

        private void frmCalculator_Load(object sender, EventArgs e)
        {
            // Focusing the box lets the user type at once without clicking it first.
            txtQty.Focus();
        }

        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                _Return();
        }

        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // All character filtering for keyboard input is delegated to the library helper; the
            // button handlers never pass through it.
            CodeTecNumbers.SetOnlyDigitWithDot(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives every keypad key the same colors, margin and height of 83, while location, width
        /// and tab order vary per call. emptyTag sets Tag to "" and is used only for the 0, 00, 000
        /// and dot keys.
        /// </summary>
        private static void SetupKey(Button button, string name, Point location, int width, int tabIndex, string text, bool emptyTag, EventHandler click)
        {
            button.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            button.BackColor = Color.DimGray;
            button.ForeColor = Color.White;
            button.Location = location;
            button.Margin = new Padding(5, 4, 5, 4);
            button.Name = name;
            button.Size = new Size(width, 83);
            button.TabIndex = tabIndex;
            if (emptyTag)
                button.Tag = "";
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            button.Click += click;
        }

        /// <summary>
        /// The table has three columns and seven rows. The text box and OK span all three columns
        /// in rows 0 and 6, and the keys fill rows 1 to 5. Layout stays suspended until every
        /// control is added. AcceptButton makes Enter click OK.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCalculator));
            txtQty = new TextBox();
            btnDot = new Button();
            btn000 = new Button();
            btn00 = new Button();
            btnC = new Button();
            btn7 = new Button();
            btn0 = new Button();
            btn9 = new Button();
            btn1 = new Button();
            btn8 = new Button();
            btn2 = new Button();
            btn6 = new Button();
            btn3 = new Button();
            btn5 = new Button();
            btn4 = new Button();
            btnOK = new Button();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            txtQty.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.SetColumnSpan(txtQty, 3);
            txtQty.Font = new Font("Tahoma", 13.8f);
            txtQty.Location = new Point(5, 11);
            txtQty.Margin = new Padding(5, 4, 5, 4);
            txtQty.Name = "txtQty";
            txtQty.Size = new Size(448, 35);
            txtQty.TabIndex = 20;
            txtQty.TextAlign = HorizontalAlignment.Center;
            txtQty.KeyDown += txtQty_KeyDown;
            txtQty.KeyPress += txtQty_KeyPress;

            SetupKey(btnDot, "btnDot", new Point(5, 425), 142, 32, ".", true, btnDot_Click);
            SetupKey(btn000, "btn000", new Point(309, 334), 144, 31, "000", true, btn000_Click);
            SetupKey(btn00, "btn00", new Point(157, 334), 142, 30, "00", true, btn00_Click);
            SetupKey(btnC, "btnC", new Point(309, 425), 144, 20, "C", false, btnC_Click);
            SetupKey(btn7, "btn7", new Point(5, 61), 142, 27, "7", false, btn7_Click);
            SetupKey(btn0, "btn0", new Point(5, 334), 142, 19, "0", true, btn0_Click);
            SetupKey(btn9, "btn9", new Point(309, 61), 144, 29, "9", false, btn9_Click);
            SetupKey(btn1, "btn1", new Point(5, 243), 142, 21, "1", false, btn1_Click);
            SetupKey(btn8, "btn8", new Point(157, 61), 142, 28, "8", false, btn8_Click);
            SetupKey(btn2, "btn2", new Point(157, 243), 142, 22, "2", false, btn2_Click);
            SetupKey(btn6, "btn6", new Point(309, 152), 144, 26, "6", false, btn6_Click);
            SetupKey(btn3, "btn3", new Point(309, 243), 144, 23, "3", false, btn3_Click);
            SetupKey(btn5, "btn5", new Point(157, 152), 142, 25, "5", false, btn5_Click);
            SetupKey(btn4, "btn4", new Point(5, 152), 142, 24, "4", false, btn4_Click);

            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnOK.BackColor = Color.White;
            tableLayoutPanel1.SetColumnSpan(btnOK, 3);
            btnOK.Font = new Font("Tahoma", 10.2f, FontStyle.Bold);
            btnOK.ForeColor = Color.Red;
            btnOK.Location = new Point(5, 516);
            btnOK.Margin = new Padding(5, 4, 5, 4);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(448, 55);
            btnOK.TabIndex = 0;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += btnOK_Click;

            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334f));
            tableLayoutPanel1.Controls.Add(btnC, 2, 5);
            tableLayoutPanel1.Controls.Add(btnDot, 0, 5);
            tableLayoutPanel1.Controls.Add(btnOK, 0, 6);
            tableLayoutPanel1.Controls.Add(btn000, 2, 4);
            tableLayoutPanel1.Controls.Add(txtQty, 0, 0);
            tableLayoutPanel1.Controls.Add(btn00, 1, 4);
            tableLayoutPanel1.Controls.Add(btn7, 0, 1);
            tableLayoutPanel1.Controls.Add(btn8, 1, 1);
            tableLayoutPanel1.Controls.Add(btn0, 0, 4);
            tableLayoutPanel1.Controls.Add(btn9, 2, 1);
            tableLayoutPanel1.Controls.Add(btn3, 2, 3);
            tableLayoutPanel1.Controls.Add(btn2, 1, 3);
            tableLayoutPanel1.Controls.Add(btn1, 0, 3);
            tableLayoutPanel1.Controls.Add(btn4, 0, 2);
            tableLayoutPanel1.Controls.Add(btn5, 1, 2);
            tableLayoutPanel1.Controls.Add(btn6, 2, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(5, 4, 5, 4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 7;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.0639f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 15.97444f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 15.97444f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 15.97444f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 15.97444f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 15.97444f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.0639f));
            tableLayoutPanel1.Size = new Size(458, 575);
            tableLayoutPanel1.TabIndex = 2;

            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(11f, 21f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(458, 575);
            Controls.Add(tableLayoutPanel1);
            Font = new Font("Tahoma", 10.2f, FontStyle.Bold);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(5, 4, 5, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmCalculator";
            StartPosition = FormStartPosition.CenterScreen;
            Load += frmCalculator_Load;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
