/*
 * A client editor built on FrmManageAccount with the customer type fixed. It adds a Profile tab
 * and a Medical tab through the base helpers. ShowAccount fills both tabs from the account's first
 * profile and profile_medical rows, falling back to default values when a row is missing.
 * WriteAccount creates any missing rows in the account's collections and copies the fields into
 * them. The base then stores them in the same SaveChanges call as the account.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using Syncfusion.Windows.Forms.Grid.Grouping;
using static DalnoTec.Tools.MyTypes;

namespace DalnoTec.Manage
{
    /// <summary>
    /// The clinic client (customer, 411) editor: the account as FrmManageAccount edits it, plus
    /// its profile row (start and birth dates, gender, referral ...) and its profile_medical row,
    /// made on the first save.
    /// </summary>
    public class FrmManageClient : FrmManageAccount
    {
        private readonly DateTimePicker dteStartDate;
        private readonly DateTimePicker dteDOB;
        private readonly ComboBox cbxGender;
        private readonly Dictionary<string, TextBox> _profileFields;
        private readonly Dictionary<string, TextBox> _medicalFields;

        public FrmManageClient(State state, GridGroupingControl grid = null, BindingSource bindingSource = null,
            int aid = 0) : base(state, TypeAccount.Customer, grid, bindingSource, aid)
        {
            var tblProfile = AddTab("Profile");
            dteStartDate = AddField(tblProfile, "Start date", new DateTimePicker { Name = "dteStartDate", Format = DateTimePickerFormat.Short });
            dteDOB = AddField(tblProfile, "Birth date", new DateTimePicker { Name = "dteDOB", Format = DateTimePickerFormat.Short });
            cbxGender = AddField(tblProfile, "Gender", new ComboBox { Name = "cbxGender", Items = { "Male", "Female" } });
            _profileFields = AddTextFields(tblProfile, "Referral", "Occupation", "MaritalStatus", "NbChildren",
                "SpouseName", "Exercise", "Smoking", "Alcohol", "Vitamins", "Notes");
            _medicalFields = AddTextFields(AddTab("Medical"), "MajorIllness", "RecentSurgery", "Allergies",
                "Medication", "Cancer", "Diabetes", "ThyroidImbalance", "HighLowBloodPressure", "Others");
            Text = "Client";
        }

        /// <summary>
        /// Only the first row of each collection is shown and written; any further rows are left
        /// untouched.
        /// </summary>
        private profile Profile => Account.profiles.FirstOrDefault();

        private profile_medical Medical => Account.profile_medical.FirstOrDefault();

        protected override void ShowAccount()
        {
            // An account with no profile yet shows today's date in both date pickers.
            var profile = Profile ?? new profile { StartDate = DateTime.Today, DOB = DateTime.Today };
            dteStartDate.Value = profile.StartDate;
            dteDOB.Value = profile.DOB;
            cbxGender.Text = profile.Gender;
            ShowText(profile, _profileFields);
            // ShowText casts each listed property to string, so every name in the two field lists
            // must be a string property of its row.
            ShowText(Medical ?? new profile_medical(), _medicalFields);
        }

        protected override void WriteAccount()
        {
            var profile = Profile;
            // The row is added through the account's collection, which links it to the account
            // when it is saved.
            if (profile == null) Account.profiles.Add(profile = new profile());
            // Only the date part is stored, without the picker's time of day.
            profile.StartDate = dteStartDate.Value.Date;
            profile.DOB = dteDOB.Value.Date;
            profile.Gender = cbxGender.Text;
            WriteText(profile, _profileFields);
            var medical = Medical;
            if (medical == null) Account.profile_medical.Add(medical = new profile_medical());
            WriteText(medical, _medicalFields);
        }
    }
}
