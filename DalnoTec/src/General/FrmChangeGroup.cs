/*
 * Lets a user move item records from one stock name to another, rename a stock item, or renumber
 * an account. Load fills the combo boxes once with lists taken from the database. Each button
 * handler then follows the same steps. It checks the inputs, starts the progress indicator, opens
 * its own Entities context and checks the names against the current tables. It then runs the
 * change in a transaction and, after the commit, recalculates both the old and the new value. The
 * handlers share no data except the controls and errorProvider1.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CodeTecLib;
using DalnoTec.Data;
using DalnoTec.Properties;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.General
{
  /// <summary>
  /// Maintenance window with three independent actions: move item records, rename a stock item, and
  /// renumber an account.
  /// </summary>
  public class FrmChangeGroup : Office2010Form
  {
    private GroupBox grpMoveItems;
    private TableLayoutPanel tblChangeItems;
    private Label lblFromItem;
    private Label lblToItem;
    private ComboBox cbxFromItem;
    private ComboBox cbxToItem;
    private Button btnChangeItem;
    private Button btnClose;
    private GroupBox grpAccount;
    private TableLayoutPanel tblUpdateAccount;
    private Label lblOldAccount;
    private Label lblNewAccount;
    private ComboBox cbxOldAccount;
    private Button btnUpdateAccount;
    private TextBox txtNewAccount;
    /// <summary>
    /// Used by all three actions to flag the control whose value failed a database check. It shows
    /// only an icon and shows no message box.
    /// </summary>
    private ErrorProvider errorProvider1;
    private GroupBox grpUpdateItem;
    private TableLayoutPanel tblUpdateItem;
    private Label lblOldItem;
    private Label lblNewItem;
    private ComboBox cbxOldItem;
    private Button BtnUpdateItem;
    private TextBox txtNewItem;
    /// <summary>
    /// Holds errorProvider1, which is created with this container, so Dispose releases it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public FrmChangeGroup()
    {
      // Builds the controls before the shared style is applied to the form.
      this.InitializeComponent();
      MyStyles.Office2010FormStyle(this, false, true, true);
    }

    /// <summary>
    /// Runs once when the form loads, so the lists keep the names and numbers that existed then.
    /// They are not reloaded after a change.
    /// </summary>
    private void FrmChangeGroup_Load(object sender, EventArgs e)
    {
      try
      {
        // Lists are loaded with ToList inside the using block because the context is disposed at
        // its end. The combo boxes keep the loaded objects, not a live query.
        using (Entities entities = new Entities())
        {
          // Each combo box gets its own list. If one list were shared as DataSource, the boxes
          // would share a binding position, and picking an entry in one would change the others.
          this.cbxFromItem.DataSource = entities.stocks.OrderBy(s => s.Item).ToList();
          this.cbxToItem.DataSource = entities.stocks.OrderBy(s => s.Item).ToList();
          this.cbxOldItem.DataSource = entities.stocks.OrderBy(s => s.Item).ToList();
          // ValueMember is also "Item", so SelectedValue is the stock name string that the
          // handlers compare with stocks.Item.
          this.cbxToItem.DisplayMember = "Item";
          this.cbxFromItem.DisplayMember = "Item";
          this.cbxOldItem.DisplayMember = "Item";
          this.cbxToItem.ValueMember = "Item";
          this.cbxFromItem.ValueMember = "Item";
          this.cbxOldItem.ValueMember = "Item";
          // ValueMember "AID" makes SelectedValue the account number that BtnUpdateAccount_Click
          // passes to GetIntegerNumber.
          this.cbxOldAccount.DataSource = entities.accounts.OrderBy(s => s.AID).ToList();
          this.cbxOldAccount.DisplayMember = "AID";
          this.cbxOldAccount.ValueMember = "AID";
        }
      }
      catch (Exception ex)
      {
        // If loading fails partway, any box not yet filled keeps SelectedIndex -1, so its handler
        // returns at its first check.
        MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
      }
    }

    /// <summary>
    /// Moves records between existing stock names. For example, with From "A" and To "B", every
    /// items row whose Item1 is "A" becomes "B", and then the stock for both A and B is checked.
    /// </summary>
    private void btnChangeItem_Click(object sender, EventArgs e)
    {
      // The progress object is created before the try, so the finally always stops it. This
      // includes the early returns, which happen before StartProgress runs.
      CodeTecProgress codeTecProgress = new CodeTecProgress();
      try
      {
        try
        {
          // With nothing selected in either box, the click does nothing and shows no message.
          if (this.cbxFromItem.SelectedIndex == -1 || this.cbxToItem.SelectedIndex == -1)
            return;
          // The selected value is a stock name from the Load snapshot, so it is checked against
          // the current table below before it is used.
          string fromItem = this.cbxFromItem.SelectedValue.ToString();
          string toItem = this.cbxToItem.SelectedValue.ToString();
          codeTecProgress.StartProgress();
          using (Entities entities = new Entities())
          {
            if (!entities.stocks.Any(s => s.Item == fromItem))
            {
              // On this path no transaction is opened and no message box is shown. The error icon
              // next to the box is the only feedback.
              this.errorProvider1.SetError(this.cbxFromItem, Resources.msg_DoesNotExists);
            }
            else
            {
              // The same name may be picked in both boxes. The rows then keep their value, and
              // CheckStock runs twice for that one name.
              if (!entities.stocks.Any(s => s.Item == toItem))
              {
                this.errorProvider1.SetError(this.cbxToItem, Resources.msg_DoesNotExists);
              }
              else
              {
                // The transaction wraps the update, the save and the commit, so the moved rows are
                // saved as a whole or not at all.
                using (System.Data.Entity.DbContextTransaction contextTransaction = entities.Database.BeginTransaction())
                {
                  try
                  {
                    // Every item row whose Item1 equals fromItem is pointed at toItem. Both stock
                    // names must already exist (checked above), and no stock row is created or
                    // removed.
                    entities.items.Where(s => s.Item1.Equals(fromItem)).ToList().ForEach(s => s.Item1 = toItem);
                    entities.SaveChanges();
                    contextTransaction.Commit();
                    // Totals are recalculated only after Commit, so they read the committed rows.
                    // Both the source and the target are rechecked because both totals change.
                    MyFunctions.CheckStock(false, fromItem, "");
                    MyFunctions.CheckStock(false, toItem, "");
                    MyInformation.Msg.ShowOkMessage();
                  }
                  catch (Exception ex)
                  {
                    // A failure in the update, save or commit rolls the transaction back, then
                    // logs and shows the error.
                    contextTransaction.Rollback();
                    MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                  }
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          // This catches failures outside the transaction, such as opening the context or running
          // the existence checks.
          MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
      }
      finally
      {
        codeTecProgress.StopProgress();
      }
    }

    /// <summary>
    /// Renumbers one account. For example, from 1200 to "1300": if no account has AID 1300,
    /// UpdateAid(1200, 1300) runs in a transaction, and then both numbers are checked.
    /// </summary>
    private void BtnUpdateAccount_Click(object sender, EventArgs e)
    {
      CodeTecProgress codeTecProgress = new CodeTecProgress();
      try
      {
        try
        {
          // A blank or whitespace-only new account number is ignored the same way as having no old
          // account selected.
          if (this.cbxOldAccount.SelectedIndex == -1 || string.IsNullOrEmpty(this.txtNewAccount.Text.Trim()))
            return;
          // The combo value is the AID from the Load snapshot. It is checked against the database
          // before any change.
          int fromAccount = CodeTecNumbers.GetIntegerNumber(this.cbxOldAccount.SelectedValue, false);
          // The text is trimmed first, matching the blank check above. The KeyPress handler limits
          // typing to digits.
          int toAccount = CodeTecNumbers.GetIntegerNumber(this.txtNewAccount.Text.Trim(), false);
          codeTecProgress.StartProgress();
          using (Entities entities = new Entities())
          {
            if (!entities.accounts.Any(s => s.AID == fromAccount))
            {
              // An unknown old account only sets the error icon, and nothing is written.
              this.errorProvider1.SetError(this.cbxOldAccount, Resources.msg_DoesNotExists);
            }
            else
            {
              // The new number must not belong to any account. Renumbering onto an existing AID is
              // refused with msg_Exists instead of merging the two accounts.
              if (entities.accounts.Any(s => s.AID == toAccount))
              {
                this.errorProvider1.SetError(this.txtNewAccount, Resources.msg_Exists);
                // The icon goes on the left, likely so it does not cover the text box.
                this.errorProvider1.SetIconAlignment(this.txtNewAccount, ErrorIconAlignment.MiddleLeft);
              }
              else
              {
                using (System.Data.Entity.DbContextTransaction contextTransaction = entities.Database.BeginTransaction())
                {
                  try
                  {
                    // Called after BeginTransaction, so the renumber is committed or rolled back
                    // together with SaveChanges.
                    entities.UpdateAid(fromAccount, toAccount);
                    entities.SaveChanges();
                    contextTransaction.Commit();
                    // Both the old and the new account number are rechecked after the commit.
                    MyFunctions.CheckAccounts(false, fromAccount, "");
                    MyFunctions.CheckAccounts(false, toAccount, "");
                    MyInformation.Msg.ShowOkMessage();
                  }
                  catch (Exception ex)
                  {
                    // Rolling back undoes both UpdateAid and SaveChanges, because both ran after
                    // BeginTransaction.
                    contextTransaction.Rollback();
                    MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                  }
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
      }
      finally
      {
        codeTecProgress.StopProgress();
      }
    }

    /// <summary>
    /// The new account box accepts only digits, so its text is meant to parse as an account number.
    /// </summary>
    private void TxtNewAccount_KeyPress(object sender, KeyPressEventArgs e)
    {
      CodeTecNumbers.SetOnlyDigit(sender, e);
    }

    /// <summary>
    /// Renames a stock item to a name that is not yet used. For example, "A" to "C":
    /// UpdateItem("A", "C") runs in a transaction, and then the stock for both A and C is checked.
    /// </summary>
    private void BtnUpdateItem_Click(object sender, EventArgs e)
    {
      CodeTecProgress codeTecProgress = new CodeTecProgress();
      try
      {
        try
        {
          if (this.cbxOldItem.SelectedIndex == -1 || string.IsNullOrEmpty(this.txtNewItem.Text.Trim()))
            return;
          string oldItem = this.cbxOldItem.SelectedValue.ToString();
          // The same trimmed text that passed the blank check is used as the new name, so leading
          // or trailing spaces never become part of it.
          string newItem = this.txtNewItem.Text.Trim();
          codeTecProgress.StartProgress();
          using (Entities entities = new Entities())
          {
            // The rename source is checked against the current table, because the combo list may
            // be older than the data.
            if (!entities.stocks.Any(s => s.Item == oldItem))
            {
              this.errorProvider1.SetError(this.cbxOldItem, Resources.msg_DoesNotExists);
            }
            else
            {
              // A rename onto a name that already exists in stocks is refused. Moving records onto
              // an existing item is the job of the first group instead.
              if (entities.stocks.Any(s => s.Item == newItem))
              {
                this.errorProvider1.SetError(this.txtNewItem, Resources.msg_Exists);
                this.errorProvider1.SetIconAlignment(this.txtNewItem, ErrorIconAlignment.MiddleLeft);
              }
              else
              {
                using (System.Data.Entity.DbContextTransaction contextTransaction = entities.Database.BeginTransaction())
                {
                  try
                  {
                    // Runs inside the open transaction, so a failure here or in SaveChanges is
                    // rolled back together.
                    entities.UpdateItem(oldItem, newItem);
                    entities.SaveChanges();
                    contextTransaction.Commit();
                    // The old and the new name are both recalculated after the commit.
                    MyFunctions.CheckStock(false, oldItem, "");
                    // The old name is still checked after it has been renamed, so that totals kept
                    // under it are recalculated too.
                    MyFunctions.CheckStock(false, newItem, "");
                    MyInformation.Msg.ShowOkMessage();
                  }
                  catch (Exception ex)
                  {
                    contextTransaction.Rollback();
                    MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                  }
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
        }
      }
      finally
      {
        codeTecProgress.StopProgress();
      }
    }

    /// <summary>
    /// Releases the components container, and with it the error provider, only when disposing from
    /// code. The base class then disposes the controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout of the three group boxes. ApplyResources sets each control's text and size
    /// from the form's resources. The Click handlers for the three action buttons, the KeyPress
    /// filter and the Load handler are wired here. btnClose has no Click handler: its DialogResult
    /// of Cancel closes the form when it is shown as a dialog.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (FrmChangeGroup));
      this.grpMoveItems = new GroupBox();
      this.tblChangeItems = new TableLayoutPanel();
      this.lblFromItem = new Label();
      this.lblToItem = new Label();
      this.cbxFromItem = new ComboBox();
      this.cbxToItem = new ComboBox();
      this.btnChangeItem = new Button();
      this.btnClose = new Button();
      this.grpAccount = new GroupBox();
      this.tblUpdateAccount = new TableLayoutPanel();
      this.lblOldAccount = new Label();
      this.lblNewAccount = new Label();
      this.cbxOldAccount = new ComboBox();
      this.btnUpdateAccount = new Button();
      this.txtNewAccount = new TextBox();
      this.errorProvider1 = new ErrorProvider(this.components);
      this.grpUpdateItem = new GroupBox();
      this.tblUpdateItem = new TableLayoutPanel();
      this.lblOldItem = new Label();
      this.lblNewItem = new Label();
      this.cbxOldItem = new ComboBox();
      this.BtnUpdateItem = new Button();
      this.txtNewItem = new TextBox();
      this.grpMoveItems.SuspendLayout();
      this.tblChangeItems.SuspendLayout();
      this.grpAccount.SuspendLayout();
      this.tblUpdateAccount.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.errorProvider1).BeginInit();
      this.grpUpdateItem.SuspendLayout();
      this.tblUpdateItem.SuspendLayout();
      this.SuspendLayout();
      this.grpMoveItems.Controls.Add(this.tblChangeItems);
      resources.ApplyResources(this.grpMoveItems, "grpMoveItems");
      this.grpMoveItems.Name = "grpMoveItems";
      this.grpMoveItems.TabStop = false;
      resources.ApplyResources(this.tblChangeItems, "tblChangeItems");
      this.tblChangeItems.Controls.Add(this.lblFromItem, 0, 0);
      this.tblChangeItems.Controls.Add(this.lblToItem, 0, 1);
      this.tblChangeItems.Controls.Add(this.cbxFromItem, 1, 0);
      this.tblChangeItems.Controls.Add(this.cbxToItem, 1, 1);
      this.tblChangeItems.Controls.Add(this.btnChangeItem, 1, 2);
      this.tblChangeItems.Name = "tblChangeItems";
      resources.ApplyResources(this.lblFromItem, "lblFromItem");
      this.lblFromItem.Name = "lblFromItem";
      resources.ApplyResources(this.lblToItem, "lblToItem");
      this.lblToItem.Name = "lblToItem";
      resources.ApplyResources(this.cbxFromItem, "cbxFromItem");
      this.cbxFromItem.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.cbxFromItem.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cbxFromItem.FormattingEnabled = true;
      this.cbxFromItem.Name = "cbxFromItem";
      resources.ApplyResources(this.cbxToItem, "cbxToItem");
      this.cbxToItem.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.cbxToItem.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cbxToItem.FormattingEnabled = true;
      this.cbxToItem.Name = "cbxToItem";
      resources.ApplyResources(this.btnChangeItem, "btnChangeItem");
      this.btnChangeItem.Image = (Image) Resources.img_Ok_Blue;
      this.btnChangeItem.Name = "btnChangeItem";
      this.btnChangeItem.UseVisualStyleBackColor = true;
      this.btnChangeItem.Click += new EventHandler(this.btnChangeItem_Click);
      this.btnClose.DialogResult = DialogResult.Cancel;
      this.btnClose.Image = (Image) Resources.img_Cancel24;
      resources.ApplyResources(this.btnClose, "btnClose");
      this.btnClose.Name = "btnClose";
      this.btnClose.UseVisualStyleBackColor = true;
      this.grpAccount.Controls.Add(this.tblUpdateAccount);
      resources.ApplyResources(this.grpAccount, "grpAccount");
      this.grpAccount.Name = "grpAccount";
      this.grpAccount.TabStop = false;
      resources.ApplyResources(this.tblUpdateAccount, "tblUpdateAccount");
      this.tblUpdateAccount.Controls.Add(this.lblOldAccount, 0, 0);
      this.tblUpdateAccount.Controls.Add(this.lblNewAccount, 0, 1);
      this.tblUpdateAccount.Controls.Add(this.cbxOldAccount, 1, 0);
      this.tblUpdateAccount.Controls.Add(this.btnUpdateAccount, 1, 2);
      this.tblUpdateAccount.Controls.Add(this.txtNewAccount, 1, 1);
      this.tblUpdateAccount.Name = "tblUpdateAccount";
      resources.ApplyResources(this.lblOldAccount, "lblOldAccount");
      this.lblOldAccount.Name = "lblOldAccount";
      resources.ApplyResources(this.lblNewAccount, "lblNewAccount");
      this.lblNewAccount.Name = "lblNewAccount";
      resources.ApplyResources(this.cbxOldAccount, "cbxOldAccount");
      this.cbxOldAccount.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.cbxOldAccount.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cbxOldAccount.FormattingEnabled = true;
      this.cbxOldAccount.Name = "cbxOldAccount";
      resources.ApplyResources(this.btnUpdateAccount, "btnUpdateAccount");
      this.btnUpdateAccount.Image = (Image) Resources.img_Ok_Blue;
      this.btnUpdateAccount.Name = "btnUpdateAccount";
      this.btnUpdateAccount.UseVisualStyleBackColor = true;
      this.btnUpdateAccount.Click += new EventHandler(this.BtnUpdateAccount_Click);
      resources.ApplyResources(this.txtNewAccount, "txtNewAccount");
      this.txtNewAccount.Name = "txtNewAccount";
      this.txtNewAccount.KeyPress += new KeyPressEventHandler(this.TxtNewAccount_KeyPress);
      this.errorProvider1.ContainerControl = (ContainerControl) this;
      this.grpUpdateItem.Controls.Add(this.tblUpdateItem);
      resources.ApplyResources(this.grpUpdateItem, "grpUpdateItem");
      this.grpUpdateItem.Name = "grpUpdateItem";
      this.grpUpdateItem.TabStop = false;
      resources.ApplyResources(this.tblUpdateItem, "tblUpdateItem");
      this.tblUpdateItem.Controls.Add(this.lblOldItem, 0, 0);
      this.tblUpdateItem.Controls.Add(this.lblNewItem, 0, 1);
      this.tblUpdateItem.Controls.Add(this.cbxOldItem, 1, 0);
      this.tblUpdateItem.Controls.Add(this.BtnUpdateItem, 1, 2);
      this.tblUpdateItem.Controls.Add(this.txtNewItem, 1, 1);
      this.tblUpdateItem.Name = "tblUpdateItem";
      resources.ApplyResources(this.lblOldItem, "lblOldItem");
      this.lblOldItem.Name = "lblOldItem";
      resources.ApplyResources(this.lblNewItem, "lblNewItem");
      this.lblNewItem.Name = "lblNewItem";
      resources.ApplyResources(this.cbxOldItem, "cbxOldItem");
      this.cbxOldItem.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.cbxOldItem.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cbxOldItem.FormattingEnabled = true;
      this.cbxOldItem.Name = "cbxOldItem";
      resources.ApplyResources(this.BtnUpdateItem, "BtnUpdateItem");
      this.BtnUpdateItem.Image = (Image) Resources.img_Ok_Blue;
      this.BtnUpdateItem.Name = "BtnUpdateItem";
      this.BtnUpdateItem.UseVisualStyleBackColor = true;
      this.BtnUpdateItem.Click += new EventHandler(this.BtnUpdateItem_Click);
      resources.ApplyResources(this.txtNewItem, "txtNewItem");
      this.txtNewItem.Name = "txtNewItem";
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.grpUpdateItem);
      this.Controls.Add(this.grpAccount);
      this.Controls.Add(this.grpMoveItems);
      this.Controls.Add(this.btnClose);
      this.Name = nameof (FrmChangeGroup);
      this.Load += new EventHandler(this.FrmChangeGroup_Load);
      this.grpMoveItems.ResumeLayout(false);
      this.tblChangeItems.ResumeLayout(false);
      this.tblChangeItems.PerformLayout();
      this.grpAccount.ResumeLayout(false);
      this.tblUpdateAccount.ResumeLayout(false);
      this.tblUpdateAccount.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.errorProvider1).EndInit();
      this.grpUpdateItem.ResumeLayout(false);
      this.tblUpdateItem.ResumeLayout(false);
      this.tblUpdateItem.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
