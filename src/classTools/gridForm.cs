/*
 * Runs a grid dialog over the single TTable in its own RADataSet. The constructor builds the grid,
 * navigator and buttons, a subclass constructor then adds columns, a filter and usedIn, and Load
 * fills the table and binds the grid only after all of that. Edits stay in memory until OK, which
 * checks nameColumn, writes through the adapter and calls saved(). In picker mode OK calls
 * choose() with the current row instead. dataTools works on the database directly: isUsed counts
 * references before a deletion, and syncMatrix keeps Damage_Frequency covering every frequency and
 * damage pair.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix.classTools
{
    /// <summary>
    /// Base of the dialogs that edit one RADataSet table in a grid, in the style of groupDamageForm:
    /// the grid is bound through a BindingSource, the navigator adds and deletes rows, OK saves
    /// through the table adapter and Cancel discards. As a picker the grid is read-only and OK
    /// (or a double click) hands the current row to choose().
    /// </summary>
    public class gridForm<TTable> : KryptonForm where TTable : RADataSet.RATable, new()
    {
        /// <summary>
        /// Each dialog has its own dataset, so unsaved edits here touch no other form's data.
        /// </summary>
        protected RADataSet rADataSet = new RADataSet();
        /// <summary>
        /// The one table the grid, the filter, the new-row handler and the adapter all work on.
        /// </summary>
        protected TTable table;
        protected BindingSource bindingSource;
        protected BindingNavigator bindingNavigator1;
        protected KryptonDataGridView kryptonDataGridView1;
        protected KryptonPanel kryptonPanel1;
        protected KryptonButton okButton;
        protected KryptonButton cancelButton;
        protected RATableAdapter<TTable> tableAdapter;
        // The column that must not be left empty.
        protected string nameColumn;
        // "Table.column" pairs that refer to this table's key: a row referred to is not deleted.
        protected string[] usedIn = new string[0];
        /// <summary>
        /// Picker mode, fixed at construction; it decides between read-only selection and editing
        /// with save.
        /// </summary>
        private bool select;

        protected gridForm(string title, RATableAdapter<TTable> adapter, string nameColumn, bool select = false)
        {
            this.tableAdapter = adapter;
            this.nameColumn = nameColumn;
            this.select = select;
            // First() throws InvalidOperationException if the dataset holds no table of type
            // TTable.
            this.table = this.rADataSet.Tables.OfType<TTable>().First();
            // Integer columns default to 0 so added rows hold 0 rather than DBNull; setFilter may
            // later override one column's default.
            foreach (DataColumn column in this.table.Columns)
                if (column.DataType == typeof(int))
                    column.DefaultValue = 0;
            this.bindingSource = new BindingSource(this.rADataSet, this.table.TableName);
            // When the table has an "order" column, rows show in that order, and table_TableNewRow
            // gives each new row the next value so it appears last.
            if (this.table.Columns.Contains("order"))
                this.bindingSource.Sort = "order";

            this.kryptonDataGridView1 = new KryptonDataGridView();
            this.kryptonDataGridView1.AutoGenerateColumns = false;
            this.kryptonDataGridView1.AllowUserToAddRows = false;
            this.kryptonDataGridView1.AllowUserToDeleteRows = false;
            this.kryptonDataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.kryptonDataGridView1.Dock = DockStyle.Fill;
            this.kryptonDataGridView1.MultiSelect = false;
            this.kryptonDataGridView1.ReadOnly = select;
            this.kryptonDataGridView1.RowHeadersWidth = 25;
            this.kryptonDataGridView1.SelectionMode = select ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            this.kryptonDataGridView1.DataError += new DataGridViewDataErrorEventHandler(this.kryptonDataGridView1_DataError);
            // A double click on the header row has RowIndex -1 and is ignored.
            if (select)
                this.kryptonDataGridView1.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) this.okButton.PerformClick(); };

            // Passing true creates the standard navigator items, including the add and delete
            // items taken over below.
            this.bindingNavigator1 = new BindingNavigator(true);
            this.bindingNavigator1.BindingSource = this.bindingSource;
            this.bindingNavigator1.CountItemFormat = "из {0}";
            // Add and delete are unhooked from the navigator and done here: a new row is opened
            // for typing, a deletion is checked first.
            ToolStripItem addItem = this.bindingNavigator1.AddNewItem;
            ToolStripItem deleteItem = this.bindingNavigator1.DeleteItem;
            // With these properties set to null, the navigator neither adds or removes rows on
            // click nor manages the items' Enabled state, so they are enabled here and given their
            // own handlers.
            this.bindingNavigator1.AddNewItem = this.bindingNavigator1.DeleteItem = null;
            addItem.Text = addItem.ToolTipText = "Добавить";
            deleteItem.Text = deleteItem.ToolTipText = "Удалить";
            addItem.Enabled = deleteItem.Enabled = true;
            addItem.Visible = deleteItem.Visible = !select;
            addItem.Click += new EventHandler(this.addItem_Click);
            deleteItem.Click += new EventHandler(this.deleteItem_Click);

            this.kryptonPanel1 = myFunctions.ButtonBar(this, out this.okButton, out this.cancelButton);
            if (select)
                this.okButton.Text = "Выбрать";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // Cancel skips validation so it can be pressed while a cell holds input the grid
            // rejects.
            this.cancelButton.CausesValidation = false;

            this.ClientSize = new Size(493, 330);
            this.Controls.Add(this.kryptonDataGridView1);
            this.Controls.Add(this.bindingNavigator1);
            this.Controls.Add(this.kryptonPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = title;
            // Filling waits for Load, so the subclass constructor has already added columns, a
            // filter and usedIn.
            this.Load += new EventHandler(this.gridForm_Load);
        }

        /// <summary>Adds a grid column bound to property; width 0 makes it fill the rest.</summary>
        protected void addColumn(string property, string header, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = property;
            column.Name = property;
            column.HeaderText = header;
            // Columns are not sortable, so the binding source's "order" sort stays the only row
            // order.
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Width 0 fills the remaining space and wraps text; with AllCells row sizing, long
            // names make rows taller.
            if (width == 0)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            else
                column.Width = width;
            this.kryptonDataGridView1.Columns.Add(column);
        }

        /// <summary>Shows only the rows whose column holds value; new rows take that value.</summary>
        protected void setFilter(string column, object value)
        {
            // New rows take the filter value as their default, so they land inside the filter and
            // stay visible. For example, setFilter("danger_type", 1) gives the filter "danger_type
            // = 1"; a Guid value is quoted.
            this.table.Columns[column].DefaultValue = value;
            this.bindingSource.Filter = column + " = " + (value is Guid ? "'" + value + "'" : value.ToString());
        }

        private void gridForm_Load(object sender, EventArgs e)
        {
            // The table is filled before the TableNewRow subscription, so loaded rows keep their
            // stored keys and order.
            myFunctions.Fill(this.tableAdapter, this.table);
            // Subscribed after Fill, so only rows the user adds take a new key and the next order.
            this.table.TableNewRow += new DataTableNewRowEventHandler(this.table_TableNewRow);
            // The grid is bound only now, so it shows the loaded rows through the columns from
            // addColumn, since AutoGenerateColumns is off.
            this.kryptonDataGridView1.DataSource = this.bindingSource;
        }

        private void table_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            // The first column is taken as the key and gets a fresh Guid for each added row.
            e.Row[0] = Guid.NewGuid();
            if (this.table.Columns.Contains("order"))
            {
                // MAX is taken only over rows matching the current filter, so numbering runs
                // within that subset. For example, orders 1, 2 and 5 give 6, and no matching rows
                // give DBNull, which becomes 1.
                object max = this.table.Compute("MAX([order])", this.bindingSource.Filter);
                e.Row["order"] = max == DBNull.Value ? 1 : Convert.ToInt32(max) + 1;
            }
        }

        /// <summary>
        /// Any grid data error, such as text typed into an integer column, shows this one message.
        /// </summary>
        private void kryptonDataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("Введите целое число.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void addItem_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited before a row is added, so the pending value is kept.
            this.kryptonDataGridView1.EndEdit();
            // AddNew raises TableNewRow, which fills the key and order; IndexOf gives the new
            // row's position in the view so the cursor can go there.
            int index = this.bindingSource.IndexOf(this.bindingSource.AddNew());
            this.kryptonDataGridView1.Focus();
            // The cell is found by column name, so a column for nameColumn must have been added
            // through addColumn, or the indexer throws.
            this.kryptonDataGridView1.CurrentCell = this.kryptonDataGridView1.Rows[index].Cells[this.nameColumn];
            this.kryptonDataGridView1.BeginEdit(true);
        }

        private void deleteItem_Click(object sender, EventArgs e)
        {
            DataRowView current = this.bindingSource.Current as DataRowView;
            if (current == null)
                return;
            // Rows added in this session are not in the database yet, so only stored rows are
            // checked, by their key in column 0.
            if (current.Row.RowState != DataRowState.Added && dataTools.isUsed(this.tableAdapter.Connection, current.Row[0], this.usedIn))
            {
                MessageBox.Show("Запись используется в оценке рисков и не может быть удалена.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The removal only marks the row; the database changes when OK runs Update.
            this.bindingSource.RemoveCurrent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.kryptonDataGridView1.EndEdit();
            // Both EndEdit calls commit the grid cell and the binding source's pending row before
            // anything is read or saved.
            this.bindingSource.EndEdit();
            if (this.select)
            {
                // With no current row the picker stays open.
                DataRowView current = this.bindingSource.Current as DataRowView;
                if (current == null)
                    return;
                this.choose(current.Row);
            }
            else
            {
                // The check covers every current row of the table, not only the filtered ones;
                // Select() leaves out deleted rows. Whitespace counts as empty, and so does
                // DBNull, whose ToString is "".
                DataRow empty = this.table.Select().FirstOrDefault(r => r[this.nameColumn].ToString().Trim() == "");
                if (empty != null)
                {
                    // Moves the cursor to the empty row by its key so the user sees which one to
                    // fill.
                    this.bindingSource.Position = this.bindingSource.Find(this.table.Columns[0].ColumnName, empty[0]);
                    MessageBox.Show("Заполните поле «" + this.kryptonDataGridView1.Columns[this.nameColumn].HeaderText + "».", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Update writes the inserts, edits and deletions together; if it throws, saved()
                // and the DialogResult below are not reached and the dialog stays open.
                this.tableAdapter.Update(this.table);
                this.saved();
            }
            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>Runs after OK has written the table.</summary>
        protected virtual void saved() { }

        /// <summary>The picker's choice.</summary>
        protected virtual void choose(DataRow row) { }
    }

    /// <summary>Checks and upkeep on the project file shared by the dialogs.</summary>
    static class dataTools
    {
        /// <summary>Whether any "Table.column" of usedIn holds key.</summary>
        public static bool isUsed(OleDbConnection connection, object key, params string[] usedIn)
        {
            // Opens the connection itself and closes it in finally, so the connection must be
            // closed on entry. Each "Table.column" is split at '.', and the first reference with a
            // count above 0 returns true. An empty usedIn returns false without running any query.
            connection.Open();
            try
            {
                foreach (string reference in usedIn)
                {
                    string[] part = reference.Split('.');
                    // Table and column names are concatenated in brackets, and the key goes in as
                    // the positional "?" parameter.
                    OleDbCommand command = new OleDbCommand("SELECT COUNT(*) FROM [" + part[0] + "] WHERE [" + part[1] + "] = ?", connection);
                    command.Parameters.Add(new OleDbParameter { Value = key });
                    if (Convert.ToInt32(command.ExecuteScalar()) > 0)
                        return true;
                }
                return false;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Keeps the risk matrix whole after frequencies or damages change: pairs that lost their
        /// frequency or damage go, new pairs come in at level 1 (green).
        /// </summary>
        public static void syncMatrix(OleDbConnection connection)
        {
            // Removes matrix rows whose frequency or damage no longer exists, then inserts every
            // missing frequency and damage pair at level 1. For example, with 3 frequencies,
            // adding a fourth damage inserts its 3 pairs and leaves the existing rows as they
            // were.
            connection.Open();
            try
            {
                new OleDbCommand("DELETE FROM Damage_Frequency WHERE frequency_id NOT IN (SELECT frequency_id FROM Frequency) " +
                    "OR damage_id NOT IN (SELECT damage_id FROM Damage)", connection).ExecuteNonQuery();
                new OleDbCommand("INSERT INTO Damage_Frequency (frequency_id, damage_id, risk_level) SELECT f.frequency_id, d.damage_id, 1 " +
                    "FROM Frequency f, Damage d WHERE NOT EXISTS (SELECT * FROM Damage_Frequency m " +
                    "WHERE m.frequency_id = f.frequency_id AND m.damage_id = d.damage_id)", connection).ExecuteNonQuery();
            }
            finally
            {
                connection.Close();
            }
        }
    }
}
