/*
 * Shows the risk matrix for one type of damage groups: one row per damage and one column per
 * frequency. The grid is built on Load from four filled tables. Frequency columns are tagged with
 * frequency_id and damage rows with damage_id, and each cell gets the risk_level of the matching
 * Damage_Frequency row. A cell the user changes is checked in CellValueChanged and, if valid,
 * written into that same row. CellFormatting colours the cells by level. OK commits a pending edit
 * and writes Damage_Frequency back through its adapter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix.Metrics
{
    /// <summary>
    /// The risk matrix of one type of damage groups: a row per damage of each enabled group, a
    /// column per frequency, each cell the risk level 1..3 of the pair (Damage_Frequency), shown in
    /// the colours of the edit forms. Levels are edited in the cells and saved on OK.
    /// </summary>
    public class riskLevelForm : KryptonForm
    {
        private RADataSet rADataSet = new RADataSet();
        private KryptonDataGridView kryptonDataGridView1;
        private KryptonPanel kryptonPanel1;
        private KryptonButton okButton;
        private KryptonButton cancelButton;
        private Damage_FrequencyTableAdapter damage_FrequencyTableAdapter = new Damage_FrequencyTableAdapter();
        /// <summary>
        /// Matched against group_damage_type when choosing groups; type 1 also gives the form its
        /// title.
        /// </summary>
        private int type;

        public riskLevelForm(int type)
        {
            this.type = type;
            this.kryptonDataGridView1 = new KryptonDataGridView();
            this.kryptonDataGridView1.AllowUserToAddRows = false;
            this.kryptonDataGridView1.AllowUserToDeleteRows = false;
            this.kryptonDataGridView1.AllowUserToResizeRows = false;
            this.kryptonDataGridView1.Dock = DockStyle.Fill;
            this.kryptonDataGridView1.MultiSelect = false;
            this.kryptonDataGridView1.RowHeadersVisible = false;
            this.kryptonDataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.kryptonDataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(this.kryptonDataGridView1_CellFormatting);
            // Raised when the typed text cannot become the column's int type; the user only gets a
            // warning.
            this.kryptonDataGridView1.DataError += (s, e) => MessageBox.Show("Уровень риска: 1, 2 или 3.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            this.kryptonPanel1 = myFunctions.ButtonBar(this, out this.okButton, out this.cancelButton);
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.ClientSize = new Size(753, 480);
            this.Controls.Add(this.kryptonDataGridView1);
            this.Controls.Add(this.kryptonPanel1);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = type == 1 ? "Значимость профессионального риска" : "Матрица риска";
            // The tables are filled and the grid is built on Load rather than in the constructor.
            this.Load += new EventHandler(this.riskLevelForm_Load);
        }

        private void riskLevelForm_Load(object sender, EventArgs e)
        {
            myFunctions.Fill(new FrequencyTableAdapter(), this.rADataSet.Frequency);
            myFunctions.Fill(new group_damageTableAdapter(), this.rADataSet.group_damage);
            myFunctions.Fill(new DamageTableAdapter(), this.rADataSet.Damage);
            myFunctions.Fill(this.damage_FrequencyTableAdapter, this.rADataSet.Damage_Frequency);

            DataGridView grid = this.kryptonDataGridView1;
            grid.Columns.Add("group", "Вид ущерба");
            grid.Columns.Add("damage", "Степень ущерба");
            grid.Columns[0].Width = 200;
            grid.Columns[1].Width = 130;
            grid.Columns[0].ReadOnly = grid.Columns[1].ReadOnly = true;
            grid.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Adds one int column per frequency, sorted by order, and keeps the frequency_id in
            // the column Tag for the lookup of each cell.
            foreach (DataRow frequency in this.rADataSet.Frequency.Select("", "[order]"))
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = frequency["name"].ToString();
                column.Tag = frequency["frequency_id"];
                column.ValueType = typeof(int);
                column.Width = 80;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grid.Columns.Add(column);
            }
            // Only enabled groups of this form's type are used, in their order.
            foreach (DataRow group in this.rADataSet.group_damage.Select("group_damage_type = " + this.type + " AND enable = true", "[order]"))
            {
                // The group is named on its first damage only.
                object groupName = group["name"];
                // Takes all damages sorted by order and keeps those of this group.
                foreach (DataRow damage in this.rADataSet.Damage.Select("", "[order]").Where(d => d["group_damage_id"].Equals(group["group_damage_id"])))
                {
                    // Rows.Add returns the new row's index; groupName is then cleared, so later
                    // damages of the group show an empty first cell.
                    DataGridViewRow row = grid.Rows[grid.Rows.Add(groupName, damage["description"])];
                    groupName = null;
                    row.Tag = damage["damage_id"];
                    // Columns from index 2 onward are the frequency columns.
                    for (int c = 2; c < grid.Columns.Count; c++)
                    {
                        DataRow level = this.level(row.Tag, grid.Columns[c].Tag);
                        if (level != null)
                            row.Cells[c].Value = level["risk_level"];
                        else
                            row.Cells[c].ReadOnly = true;
                    }
                }
            }
            // Subscribed once the cells are filled, so only the user's changes are checked.
            grid.CellValueChanged += new DataGridViewCellEventHandler(this.kryptonDataGridView1_CellValueChanged);
        }

        private DataRow level(object damage_id, object frequency_id)
        {
            // The key values are given in key order: frequency first, then damage.
            return this.rADataSet.Damage_Frequency.Rows.Find(new object[] { frequency_id, damage_id });
        }

        /// <summary>
        /// A level from 1 to 3 goes into the matrix; anything else is refused and the cell shows
        /// the stored level again.
        /// </summary>
        private void kryptonDataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header rows and the two text columns are not levels.
            if (e.RowIndex < 0 || e.ColumnIndex < 2)
                return;
            DataGridViewRow row = this.kryptonDataGridView1.Rows[e.RowIndex];
            DataRow level = this.level(row.Tag, this.kryptonDataGridView1.Columns[e.ColumnIndex].Tag);
            object value = row.Cells[e.ColumnIndex].Value;
            // Values from 1 to 3 go into the row. Any other value is put back to the stored level,
            // e.g. typing 5 over a stored 2 sets the cell to 2. That refires this handler with 2,
            // which is in range and is stored again, so the warning appears once.
            if (value is int && (int)value >= 1 && (int)value <= 3)
                level["risk_level"] = value;
            else if (!level["risk_level"].Equals(value))
            {
                row.Cells[e.ColumnIndex].Value = level["risk_level"];
                MessageBox.Show("Уровень риска: 1, 2 или 3.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void kryptonDataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The text columns and empty cells keep the default style.
            if (e.ColumnIndex < 2 || !(e.Value is int))
                return;
            // The selection colour equals the level colour, so a selected cell still shows its
            // level; black text stays readable on the light colours.
            e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = myFunctions.LevelColor((int)e.Value);
            e.CellStyle.SelectionForeColor = Color.Black;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell still in edit mode, so its value passes through
            // CellValueChanged before the table is saved.
            this.kryptonDataGridView1.EndEdit();
            this.damage_FrequencyTableAdapter.Update(this.rADataSet.Damage_Frequency);
            // Setting DialogResult closes the dialog opened with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }
    }
}
