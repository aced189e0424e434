/*
 * Edits one stock record in a form that either creates a new item or updates an existing one,
 * depending on the State passed in. A single Entities context lives as long as the form and tracks
 * every loaded stock plus the next_barcode counter row, so edits made while paging through items
 * are all saved through it. frmStock_Load picks or creates the working item, and _GetData copies
 * it into the controls. Every save path (Save and Close, Add New, Next, Previous) runs _SetData
 * first, which validates, writes the controls back to the entity and saves. Next and Previous then
 * use the caller's grid and binding source to pick the next item to show.
 */
using System;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CodeTecLib;
using DalnoTec.Data;
using DalnoTec.Properties;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid.Grouping;
using static DalnoTec.Tools.MyInformation;
using static DalnoTec.Tools.MyPrivileges;
using static DalnoTec.Tools.MyTypes;

namespace DalnoTec.Manage
{
    public partial class FrmManageItem : Office2010Form
    {
        /// <summary>
        /// Optional grid whose navigation bar Next and Previous drive; it must be supplied for
        /// those buttons to reach another item.
        /// </summary>
        private readonly GridGroupingControl _gridGroupingControl;

        /// <summary>
        /// Optional list behind the caller's grid; newly saved items are inserted at its top, and
        /// its Current row picks the item after navigation.
        /// </summary>
        private readonly BindingSource _bindingSource;
        /// <summary>
        /// One context for the form's lifetime, so tracked stock entities and the barcode counter
        /// are saved together by each SaveChanges.
        /// </summary>
        private readonly Entities _ctx;
        /// <summary>
        /// Item code to open; it is read only when _state is Update.
        /// </summary>
        private readonly string _itemId;
        private readonly State _state;

        /// <summary>
        /// Tracked counter row that supplies the code proposed for each new item.
        /// </summary>
        private next_barcode _nextBarcode;
        /// <summary>
        /// Entity currently shown in the controls; every save writes into it.
        /// </summary>
        private stock _item;

        public FrmManageItem(State state, GridGroupingControl gridGroupingControl = null,
            BindingSource bindingSource = null, string item = "")
        {
            InitializeComponent();

            // Load both tables into the context's Local cache, which frmStock_Load and the
            // navigation handlers search instead of querying.
            MyStyles.Office2010FormStyle(this, false, false, true);

            MyStyles.ControlDecimalStyle(tableLayoutPanel1, LcCurrencyName);


            _state = state;
            _itemId = item;
            _gridGroupingControl = gridGroupingControl;
            _bindingSource = bindingSource;
            _ctx = new Entities();
            _ctx.stocks.Load();
            _ctx.next_barcode.Load();

            // Highlights the labels of two of the fields that _SetData requires.
            lblDescription.BackColor = Color.Azure;
            lblItem.BackColor = Color.Azure;
        }

        /// <summary>
        /// Copies every field of the entity into its control; setting a combo's SelectedValue works
        /// only after frmStock_Load has bound the lists with ID as ValueMember.
        /// </summary>
        private void _GetData(stock item)
        {
            try
            {
                txtItem.Text = item.Item;
                txtDescription.Text = item.Description;
                txtDescription2.Text = item.Description2;
                cbxCategory.SelectedValue = item.Category_ID;
                cbxSubcategory1.SelectedValue = item.SubCat1_ID;
                cbxSubcategory2.SelectedValue = item.SubCat2_ID;
                txtMinQty.DoubleValue = item.MinQty;
                txtDiscount.DoubleValue = item.DiscountPerc;
                txtVat.DoubleValue = item.VatPerc;
                txtCost.TextBox.DecimalValue = (decimal)item.Cost_Price;
                txtPrice.TextBox.DecimalValue = (decimal)item.Sale_Price;
                txtDuration.IntegerValue = item.Duration;
                btnColor.SelectedColor = Color.FromName(item.Color);
                chkIsService.Checked = item.IsService == 1;
            }
            catch (Exception ex)
            {
                Msg.ShowErrorMessageWithLog(ex);
            }
        }

        /// <summary>
        /// Returns false, leaving the entity unsaved, when validation or saving fails, so callers
        /// stop before closing or moving on.
        /// </summary>
        private bool _SetData(stock item)
        {
            try
            {
                // Commits any edit still pending in the focused control before its value is read.
                Validate();

                // Checks do not return early, so all missing fields get an error mark together;
                // subcategories are optional.
                var isError = false;

                /* Start Validation */
                if (string.IsNullOrEmpty(txtItem.Text.Trim()))
                {
                    errorProvider1.SetError(txtItem, Resources.msg_Required);
                    isError = true;
                }

                if (string.IsNullOrEmpty(txtDescription.Text.Trim()))
                {
                    errorProvider1.SetError(txtDescription, Resources.msg_Required);
                    isError = true;
                }

                if (cbxCategory.SelectedIndex == -1)
                {
                    errorProvider1.SetError(cbxCategory, Resources.msg_Required);
                    isError = true;
                }

                // Marks set here stay visible until a later call passes every check and clears
                // them.
                if (isError) return false;
                /* End Validation */

                errorProvider1.Clear();

                item.Item = txtItem.Text;
                item.Description = txtDescription.Text;
                item.Description2 = txtDescription2.Text;
                item.Category_ID = CodeTecNumbers.GetIntegerNumber(cbxCategory.SelectedValue);
                item.SubCat1_ID = CodeTecNumbers.GetIntegerNumber(cbxSubcategory1.SelectedValue);
                item.SubCat2_ID = CodeTecNumbers.GetIntegerNumber(cbxSubcategory2.SelectedValue);
                item.MinQty = txtMinQty.DoubleValue;
                item.DiscountPerc = txtDiscount.DoubleValue;
                item.VatPerc = txtVat.DoubleValue;
                item.Cost_Price = (double)txtCost.TextBox.DecimalValue;
                item.Sale_Price = (double)txtPrice.TextBox.DecimalValue;
                item.Color = btnColor.SelectedColor.Name;
                item.IsService = chkIsService.Checked ? 1 : 0;
                item.Duration = (int)txtDuration.IntegerValue;

                // Queries the database, not the Local cache, so an unsaved new item gives false
                // here; true means the code is already stored.
                var isExist = _ctx.stocks.Any(s => s.Item == item.Item);

                // Advances the counter only when the proposed code was actually used by a
                // not-yet-saved item. Example: NextBarcode is 1005 and the new item keeps code
                // 1005, so it becomes 1006 and is saved with the item; if the user typed another
                // code, it stays 1005.
                if (_ctx.stocks.Local.Any(s => s.Item == _nextBarcode.NextBarcode.ToString()) && !isExist)
                    _nextBarcode.NextBarcode++;

                _ctx.SaveChanges();

                // Only an item that was not in the database before this save is added to the
                // caller's list.
                if (_bindingSource == null || isExist) return true;

                // Reads the saved row back through view_stock so the inserted object matches the
                // type the list holds.
                var newItem = _ctx.view_stock.FirstOrDefault(s => s.Item == item.Item);

                if (newItem == null) return true;

                _bindingSource.Insert(0, newItem);

                return true;
            }
            catch (Exception ex)
            {
                // Known HResult values map to specific messages; anything else is logged.
                if (ex.HResult == -2146233079)
                    Msg.ShowErrorMessage(Resources.msg_CanNotEditSavedBarcodes + "\n" +
                                         Resources.msg_YouCanDeleteTheBarcodeAndThenAddTheNew);
                else if (ex.HResult == -2146233087)
                    Msg.ShowErrorMessage(Resources.msg_ItemDuplicate);
                else
                    Msg.ShowErrorMessageWithLog(ex);

                return false;
            }
        }

        /// <summary>
        /// Uses a short-lived context so categories just added by the category dialog are read
        /// fresh; ToList loads the rows before it is disposed, and the Display and Value members
        /// set in frmStock_Load still apply.
        /// </summary>
        private void _UpdateCategoriesList()
        {
            using (var ctx = new Entities())
            {
                cbxCategory.DataSource = ctx.categories.Where(s => s.Type == (int)CategoryType.Cat)
                    .OrderBy(s => s.Name).ToList();

                cbxSubcategory1.DataSource = ctx.categories.Where(s => s.Type == (int)CategoryType.Sub1)
                    .OrderBy(s => s.Name).ToList();

                cbxSubcategory2.DataSource = ctx.categories.Where(s => s.Type == (int)CategoryType.Sub2)
                    .OrderBy(s => s.Name).ToList();
            }
        }

        private void btnAddCategory_Click(object sender, EventArgs e)
        {
            try
            {
                if (!MyFunctions.HavePrivilege(P7Other.Categories)) return;

                var frm = new List.FrmCategories(CategoryType.Cat);

                frm.ShowDialog();

                _UpdateCategoriesList();

                // Replacing the DataSource drops the selection, so it picks the newly added
                // category or else goes back to the stored value of the item, not an unsaved
                // choice on screen.
                cbxCategory.SelectedValue = frm.LastId > 0 ? frm.LastId : _item.Category_ID;
            }
            catch (Exception ex)
            {
                Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            try
            {
                // The current item must save first; if it fails, the form stays on it.
                if (!_SetData(_item)) return;

                if (!MyFunctions.HavePrivilege(P4Stock.Add)) return;

                txtItem.ReadOnly = false;
                _item = new stock();
                // Adding the new entity to Local makes the next SaveChanges insert it.
                _ctx.stocks.Local.Add(_item);

                CodeTecFunctions.ClearAllTextBoxes(tableLayoutPanel1);

                // Prefills the code after clearing so the suggested barcode survives the clear.
                txtItem.Text = _nextBarcode.NextBarcode.ToString();

                txtDescription.Focus();
            }
            catch (Exception ex)
            {
                Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void btnNextItems_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves before moving so edits to the current item are not lost; _SetData handles
                // its own save errors, so the catch below covers the navigation and lookup.
                if (!_SetData(_item)) return;
                txtItem.ReadOnly = true;
                _gridGroupingControl.RecordNavigationControl.NavigationBar.MoveNext();
                var current = _bindingSource.Current as view_stock;

                if (current == null) return;

                // Maps the view row back to the tracked stock entity by code, since edits must go
                // to the entity rather than the view.
                _item = _ctx.stocks.Local.FirstOrDefault(s => s.Item == current.Item);

                if (_item == null) return;

                _GetData(_item);
                txtDescription.Focus();
            }
            catch (Exception ex)
            {
                // Errors caught here come from navigation and lookup; a known HResult value shows
                // the current code in the message.
                if (ex.HResult == -2146233079)
                    Msg.ShowErrorMessage(Resources.msg_CanNotEdit + txtItem.Text);
                else
                    Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void btnPrevItems_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors btnNextItems_Click, moving back one row instead of forward.
                if (!_SetData(_item)) return;
                txtItem.ReadOnly = true;
                _gridGroupingControl.RecordNavigationControl.NavigationBar.MovePrevious();
                var current = _bindingSource.Current as view_stock;

                if (current == null) return;

                _item = _ctx.stocks.Local.FirstOrDefault(s => s.Item == current.Item);

                if (_item == null) return;

                _GetData(_item);
                txtDescription.Focus();
            }
            catch (Exception ex)
            {
                if (ex.HResult == -2146233079)
                    Msg.ShowErrorMessage(Resources.msg_CanNotEdit + txtItem.Text);
                else
                    Msg.ShowErrorMessageWithLog(ex);
            }
        }

        /// <summary>
        /// Closes only after a successful save; a failed check leaves the form open with its error
        /// marks.
        /// </summary>
        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_SetData(_item)) return;
                Close();
            }
            catch (Exception ex)
            {
                if (ex.HResult == -2146233087)
                    Msg.ShowErrorMessage(Resources.msg_ItemDuplicate);
                else if (ex.HResult == -2146233079)
                    Msg.ShowErrorMessage(Resources.msg_CanNotEditSavedBarcodes + "\n" +
                                         Resources.msg_YouCanDeleteTheBarcodeAndThenAddTheNew);
                else
                    Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void btnSubcategory1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!MyFunctions.HavePrivilege(P7Other.Categories)) return;

                var frm = new List.FrmCategories(CategoryType.Sub1);

                frm.ShowDialog();

                _UpdateCategoriesList();

                // Same as the category button, restoring the item's stored first subcategory when
                // nothing new was added.
                cbxSubcategory1.SelectedValue = frm.LastId > 0 ? frm.LastId : _item.SubCat1_ID;
            }
            catch (Exception ex)
            {
                Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void btnSubcategory2_Click(object sender, EventArgs e)
        {
            try
            {
                if (!MyFunctions.HavePrivilege(P7Other.Categories)) return;

                var frm = new List.FrmCategories(CategoryType.Sub2);

                frm.ShowDialog();

                _UpdateCategoriesList();

                // Same as the category button, restoring the item's stored second subcategory when
                // nothing new was added.
                cbxSubcategory2.SelectedValue = frm.LastId > 0 ? frm.LastId : _item.SubCat2_ID;
            }
            catch (Exception ex)
            {
                Msg.ShowErrorMessageWithLog(ex);
            }
        }

        /// <summary>
        /// Ctrl shortcuts call the button handlers directly, so they follow the same save rules as
        /// the buttons.
        /// </summary>
        private void FrmManageItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S) btnSaveAndClose_Click(sender, e);
            if (e.Control && e.KeyCode == Keys.A) btnAddNew_Click(sender, e);
            if (e.Control && e.KeyCode == Keys.N) btnNextItems_Click(sender, e);
            if (e.Control && e.KeyCode == Keys.P) btnPrevItems_Click(sender, e);
        }

        private void frmStock_Load(object sender, EventArgs e)
        {
            try
            {
                // Throws if the next_barcode table is empty, and the error is logged.
                _nextBarcode = _ctx.next_barcode.Local.First();

                cbxCategory.DataSource = _ctx.categories.Where(s => s.Type == (int)CategoryType.Cat)
                    .OrderBy(s => s.Name).ToList();

                cbxSubcategory1.DataSource = _ctx.categories.Where(s => s.Type == (int)CategoryType.Sub1)
                    .OrderBy(s => s.Name).ToList();

                cbxSubcategory2.DataSource = _ctx.categories.Where(s => s.Type == (int)CategoryType.Sub2)
                    .OrderBy(s => s.Name).ToList();

                // Set after DataSource, once for all three lists; _UpdateCategoriesList later
                // keeps these members.
                cbxCategory.DisplayMember = cbxSubcategory1.DisplayMember = cbxSubcategory2.DisplayMember = "Name";
                cbxCategory.ValueMember = cbxSubcategory1.ValueMember = cbxSubcategory2.ValueMember = "ID";

                if (_state == State.Update)
                {
                    // Throws when no loaded stock has the given code, in which case the error is
                    // logged and _item stays null.
                    _item = _ctx.stocks.Local.First(s => s.Item == _itemId);
                    _GetData(_item);
                    // The code of a saved item cannot be edited here.
                    txtItem.ReadOnly = true;
                }
                else
                {
                    _item = new stock();
                    _ctx.stocks.Local.Add(_item);

                    txtItem.Text = _nextBarcode.NextBarcode.ToString();
                }
            }
            catch (Exception ex)
            {
                Msg.ShowErrorMessageWithLog(ex);
            }
        }

        private void frmStock_Shown(object sender, EventArgs e)
        {
            txtDescription.Focus();
        }

        private void imgHelp_Click(object sender, EventArgs e)
        {
            Msg.ShowInfoMessage(
                "Shortcut keys:\r\n\r\nCTRL+S : Save\r\nCTRL+A : Add New\r\nCTRL+N : Next\r\nCTRL+P : Back");
        }

        /// <summary>
        /// Limits the code to digits unless the setting allows codes with letters.
        /// </summary>
        private void txtItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!SettingsOptions.ItemCodeWithString)
                CodeTecNumbers.SetOnlyDigit(sender, e);
        }
    }
}
