/*
 * Edits one activity of a risk and its link to that risk. A new activity gets two detached rows,
 * and a found activity gets its existing rows. The constructor fills the form's own tables, picks
 * the activity and link rows and lays out six captioned editors. It then copies the row values
 * into the editors. OK copies the editors back into the same two rows and attaches any rows that
 * are still detached. It then writes both tables through their adapters. Cancel changes nothing
 * because detached rows never join a table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix.EnterRiskPage_4
{
    /// <summary>
    /// Adds an activity to a risk (activity_id null) or changes one: its name, dates, price and
    /// expected influence (Activity row) and the degree of influence of its link to the risk
    /// (Risk_2_Activity row). OK saves both, Cancel discards.
    /// </summary>
    public class activityEditForm : KryptonForm
    {
        /// <summary>
        /// A dataset of the form's own, separate from the page's, so the page sees the saved
        /// changes only after it refills its tables.
        /// </summary>
        private RADataSet rADataSet = new RADataSet();
        private ActivityTableAdapter activityTableAdapter = new ActivityTableAdapter();
        private Risk_2_ActivityTableAdapter risk_2_ActivityTableAdapter = new Risk_2_ActivityTableAdapter();
        /// <summary>
        /// Shared between the constructor, which loads the editors from it, and okButton_Click,
        /// which writes them back; for a new activity it stays detached until OK.
        /// </summary>
        private DataRow activity;
        private DataRow link;
        private TableLayoutPanel table = new TableLayoutPanel();
        private KryptonTextBox nameTextBox = new KryptonTextBox();
        private DateTimePicker bgnPicker = new DateTimePicker();
        private DateTimePicker endPicker = new DateTimePicker();
        private NumericUpDown priceUpDown = new NumericUpDown();
        private KryptonComboBox comingComboBox = new KryptonComboBox();
        private KryptonComboBox levelComboBox = new KryptonComboBox();
        private KryptonButton okButton;
        private KryptonButton cancelButton;

        public activityEditForm(Guid risk_id, object activity_id)
        {
            // Rows.Find below searches only rows already loaded, so every table is filled before
            // the rows are looked up.
            myFunctions.Fill(this.activityTableAdapter, this.rADataSet.Activity);
            myFunctions.Fill(this.risk_2_ActivityTableAdapter, this.rADataSet.Risk_2_Activity);
            myFunctions.Fill(new Coming_InfluenceTableAdapter(), this.rADataSet.Coming_Influence);
            myFunctions.Fill(new Level_InfluenceTableAdapter(), this.rADataSet.Level_Influence);

            if (activity_id == null)
            {
                // NewRow gives a detached row that belongs to no table until OK adds it, so
                // closing with Cancel leaves the Activity table as it was.
                this.activity = this.rADataSet.Activity.NewRow();
                this.activity["activity_id"] = Guid.NewGuid();
                this.activity["activity_name"] = "";
                this.link = this.rADataSet.Risk_2_Activity.NewRow();
                this.link["risk_id"] = risk_id;
                // The link takes the same new Guid, so the link row points at the activity row
                // created above.
                this.link["activity_id"] = this.activity["activity_id"];
            }
            else
            {
                this.activity = this.rADataSet.Activity.Rows.Find(activity_id);
                // Risk_2_Activity has a two-column key, and the array gives its values in key
                // order: risk first, then activity.
                this.link = this.rADataSet.Risk_2_Activity.Rows.Find(new object[] { risk_id, activity_id });
            }

            this.Text = activity_id == null ? "Новое мероприятие" : "Мероприятие";
            this.ClientSize = new Size(480, 225);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.table.Dock = DockStyle.Top;
            this.table.AutoSize = true;
            this.table.Padding = new Padding(10);
            this.table.ColumnCount = 2;
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // The check box lets a date stay empty: an unchecked picker is written back as DBNull
            // on OK.
            this.bgnPicker.ShowCheckBox = this.endPicker.ShowCheckBox = true;
            this.bgnPicker.Format = this.endPicker.Format = DateTimePickerFormat.Short;
            // The range is 0 to 1,000,000,000 with two decimals; NumericUpDown's minimum stays at
            // its default of 0.
            this.priceUpDown.Maximum = 1000000000m;
            this.priceUpDown.DecimalPlaces = 2;
            this.priceUpDown.ThousandsSeparator = true;
            // The order of these calls is the top-to-bottom order of the rows.
            addRow("Наименование", this.nameTextBox);
            addRow("Дата начала", this.bgnPicker);
            addRow("Дата окончания", this.endPicker);
            addRow("Затраты", this.priceUpDown);
            addRow("Ожидаемое влияние", this.comingComboBox);
            addRow("Степень влияния", this.levelComboBox);

            KryptonPanel bar = myFunctions.ButtonBar(this, out this.okButton, out this.cancelButton);
            this.okButton.Click += new EventHandler(okButton_Click);
            this.Controls.Add(this.table);
            this.Controls.Add(bar);

            // The combos get their lists once they sit on the form, so SelectedValue can pick the saved row.
            setList(this.comingComboBox, this.rADataSet.Coming_Influence, "coming_influence_name", "coming_influence_id", this.activity["coming_influence_id"]);
            setList(this.levelComboBox, this.rADataSet.Level_Influence, "name", "level_influence_id", this.link["level_influence_id"]);
            this.nameTextBox.Text = this.activity["activity_name"].ToString();
            setDate(this.bgnPicker, this.activity["date_bgn"]);
            setDate(this.endPicker, this.activity["date_end"]);
            if (this.activity["price"] != DBNull.Value)
                this.priceUpDown.Value = (decimal)this.activity["price"];
        }

        /// <summary>
        /// Derives the row from the controls already in the table, two per row. For example, on the
        /// third call the count is 4, so the label goes to row 2; the count is then 5, and 5 / 2
        /// puts the editor in row 2 as well.
        /// </summary>
        private void addRow(string caption, Control control)
        {
            KryptonLabel label = new KryptonLabel();
            label.Text = caption;
            label.Anchor = AnchorStyles.Left;
            control.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.table.Controls.Add(label, 0, this.table.Controls.Count / 2);
            this.table.Controls.Add(control, 1, this.table.Controls.Count / 2);
        }

        private static void setList(ComboBox combo, DataTable list, string display, string value, object selected)
        {
            // DropDownList allows only values from the list, so SelectedValue is either a listed
            // id or null.
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.DisplayMember = display;
            combo.ValueMember = value;
            combo.DataSource = list;
            // An empty id leaves the combo's own choice in place.
            if (selected != DBNull.Value)
                combo.SelectedValue = selected;
        }

        private static void setDate(DateTimePicker picker, object date)
        {
            // Checked mirrors whether the row holds a date; the value is set only for a real date,
            // since DBNull cannot be cast to DateTime.
            picker.Checked = date != DBNull.Value;
            if (date != DBNull.Value)
                picker.Value = (DateTime)date;
        }

        /// <summary>
        /// Turns "nothing selected" (null) into DBNull, which is how the data row stores an empty
        /// id.
        /// </summary>
        private static object value(object selected)
        {
            return selected == null ? DBNull.Value : selected;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // A blank or all-space name keeps the dialog open with the rows untouched.
            if (this.nameTextBox.Text.Trim() == "")
            {
                MessageBox.Show("Введите наименование мероприятия.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.activity["activity_name"] = this.nameTextBox.Text.Trim();
            // .Date drops the time of day, so only the calendar date is stored.
            this.activity["date_bgn"] = this.bgnPicker.Checked ? (object)this.bgnPicker.Value.Date : DBNull.Value;
            this.activity["date_end"] = this.endPicker.Checked ? (object)this.endPicker.Value.Date : DBNull.Value;
            this.activity["price"] = this.priceUpDown.Value;
            this.activity["coming_influence_id"] = value(this.comingComboBox.SelectedValue);
            this.link["level_influence_id"] = value(this.levelComboBox.SelectedValue);
            // Only a new activity is still detached here; the activity row is added before the
            // link that refers to it.
            if (this.activity.RowState == DataRowState.Detached)
            {
                this.rADataSet.Activity.Rows.Add(this.activity);
                this.rADataSet.Risk_2_Activity.Rows.Add(this.link);
            }
            // Update writes every added or changed row of the table. Activity goes first, so the
            // activity exists before the link row that names it.
            this.activityTableAdapter.Update(this.rADataSet.Activity);
            this.risk_2_ActivityTableAdapter.Update(this.rADataSet.Risk_2_Activity);
            // The page refreshes its lists only when the dialog returns OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
