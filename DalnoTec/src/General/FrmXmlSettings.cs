/*
 * Builds a settings dialog by reflection from the public writable properties of a settings object
 * and writes the edited values back. The constructor adds one labelled control per property,
 * skipping the names in hidden, and records each property with its control. Save walks those pairs
 * in the same order, turns each control's state back into a property value, sets it on the object
 * and writes the object with MyFunctions.WriteXml.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.General
{
    /// <summary>
    /// Base of the dialogs that edit one of the XML settings objects (MyXml): one field per
    /// property (a CheckBox for a flag, a colour button for a colour kept as text, a font button,
    /// a list for an int that stands for an enum, a number box, else a TextBox). Save copies the
    /// fields into the object and writes it with MyFunctions.WriteXml.
    /// </summary>
    public partial class FrmXmlSettings<T> : Office2010Form
    {
        private readonly T _settings;
        /// <summary>
        /// Maps a property name to an enum type. Such a property gets a drop-down of that enum's
        /// members and is saved back as the chosen member's Int32 value.
        /// </summary>
        private readonly Dictionary<string, Type> _enums;
        private readonly List<(System.Reflection.PropertyInfo Property, Control Control)> _fields =
            new List<(System.Reflection.PropertyInfo, Control)>();
        private TableLayoutPanel tblFields;
        private FlowLayoutPanel pnlButtons;
        private Button btnSave;
        private Button btnClose;

        protected FrmXmlSettings(string caption, T settings, Dictionary<string, Type> enums = null, params string[] hidden)
        {
            InitializeComponent();
            Text = caption;
            _settings = settings;
            _enums = enums ?? new Dictionary<string, Type>();
            // Read-only properties and the names passed in hidden get no field. The rest appear in
            // the order GetProperties returns them.
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanWrite && !hidden.Contains(p.Name)))
                AddField(property);
            // The room left goes to an empty last row, not to the last field.
            tblFields.RowCount++;
            tblFields.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            MyStyles.Office2010FormStyle(this);
        }

        private void AddField(System.Reflection.PropertyInfo property)
        {
            var value = property.GetValue(_settings);
            var name = property.Name;
            Control control;
            // The tests run in order and the first match wins. A bool is a CheckBox even if named
            // in the enum map, a string ending in Color is a colour button, and an int named in
            // the map becomes a list rather than a number box.
            if (property.PropertyType == typeof(bool))
                control = new CheckBox { Name = "chk" + name, Checked = (bool)value };
            else if (property.PropertyType == typeof(MySerializableFont))
            {
                // The font is held in the button's Tag, which the dialog replaces and Save
                // converts back to MySerializableFont. When the conversion gives null, the
                // button's text is empty.
                var font = (Font)(MySerializableFont)value;
                control = new Button { Name = "btn" + name, Tag = font, Text = font == null ? "" : $"{font.Name} {font.Size}" };
                control.Click += (s, e) =>
                {
                    using (var dialog = new FontDialog { Font = (Font)control.Tag })
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            control.Tag = dialog.Font;
                            control.Text = $"{dialog.Font.Name} {dialog.Font.Size}";
                        }
                };
            }
            else if (property.PropertyType == typeof(string) && name.EndsWith("Color"))
            {
                // The colour lives only in the button's BackColor. Save turns it back into text
                // with ColorToString.
                control = new Button { Name = "btn" + name, BackColor = MyFunctions.ColorFromString((string)value) };
                control.Click += (s, e) =>
                {
                    using (var dialog = new ColorDialog { Color = control.BackColor })
                        if (dialog.ShowDialog() == DialogResult.OK) control.BackColor = dialog.Color;
                };
            }
            else if (_enums.TryGetValue(name, out var type))
            {
                var list = new ComboBox { Name = "cbx" + name, DropDownStyle = ComboBoxStyle.DropDownList };
                list.Items.AddRange(Enum.GetValues(type).Cast<object>().ToArray());
                // The stored integer is turned into the enum member so that the matching list item
                // is selected.
                list.SelectedItem = Enum.ToObject(type, value);
                control = list;
            }
            else if (property.PropertyType == typeof(int))
                control = new NumericUpDown { Name = "num" + name, Maximum = int.MaxValue, Value = (int)value };
            else
                control = new TextBox { Name = "txt" + name, Text = Convert.ToString(value) };

            control.Dock = DockStyle.Fill;
            // "CaptionForeColor" is shown as "Caption Fore Color".
            MyLayout.AddRow(tblFields, Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " "), control);
            _fields.Add((property, control));
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Any exception while copying or writing is shown and the dialog stays open.
            // Properties set before the failure keep their new values.
            try
            {
                // Controls are read by kind in an order that matches AddField. A font button is
                // tested by property type before the general Button test, which otherwise means a
                // colour.
                foreach (var (property, control) in _fields)
                {
                    object value;
                    if (control is CheckBox chk) value = chk.Checked;
                    else if (property.PropertyType == typeof(MySerializableFont)) value = (MySerializableFont)(Font)control.Tag;
                    else if (control is Button) value = MyFunctions.ColorToString(control.BackColor);
                    else if (control is ComboBox cbx) value = Convert.ToInt32(cbx.SelectedItem);
                    else if (control is NumericUpDown num) value = (int)num.Value;
                    else value = control.Text;
                    property.SetValue(_settings, value);
                }

                MyFunctions.WriteXml(_settings);
                // OK tells the caller that the settings were saved.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void InitializeComponent()
        {
            tblFields = MyLayout.FieldTable(180F);
            btnSave = MyLayout.NewButton("btnSave", "Save", BtnSave_Click);
            btnClose = MyLayout.NewButton("btnClose", "Close", (s, e) => Close());
            pnlButtons = MyLayout.ButtonPanel(btnSave, btnClose);
            SuspendLayout();
            tblFields.Dock = DockStyle.Fill;
            tblFields.AutoScroll = true;
            ClientSize = new Size(520, 560);
            Controls.Add(tblFields);
            Controls.Add(pnlButtons);
            AcceptButton = btnSave;
            CancelButton = btnClose;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
