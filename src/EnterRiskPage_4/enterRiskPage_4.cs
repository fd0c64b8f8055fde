/*
 * Adds a panel of the selected risk's activities below the risk list of the risk-levels page.
 * Selecting a risk fills the activity grid from the page's Activity and Risk_2_Activity tables.
 * The toolbar and a double-click open activityEditForm for the current risk. After a save or a
 * delete, refreshData reloads the tables and refills both lists. Deleting removes the link first
 * and then removes the activity once no link to it is left in the database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix.EnterRiskPage_4
{
    /// <summary>
    /// Step 4: treatment of the risks. Each risk gets its expected assessment in
    /// enterRiskPage_4_EditForm and the activities that bring it about, added, changed and removed
    /// in activityEditForm below the list.
    /// </summary>
    public class enterRiskPage_4 : DalbeLix.EnterRiskPage_3.riskLevelsPage
    {
        /// <summary>
        /// An unbound grid filled row by row in fillActivities; each row's Tag holds its
        /// activity_id, which currentActivityId reads back.
        /// </summary>
        private KryptonDataGridView activityGrid = makeGrid(null);

        public enterRiskPage_4() : base("Шаг 4. Обработка рисков", "new_", false, false)
        {
            this.hint = "Шаг 4. Для каждого риска задайте ожидаемую оценку после обработки (кнопка «Оценить»; ссылка " +
                "«Заполнить значениями текущего риска» переносит текущую оценку) и мероприятия по снижению риска: " +
                "сроки, затраты, ожидаемое влияние и степень влияния мероприятия на риск.";
            foreach (string header in new[] { "Мероприятие", "Начало", "Окончание", "Затраты", "Ожидаемое влияние", "Степень влияния" })
                this.activityGrid.Columns.Add(header, header);
            // Column 3 is the cost, shown with two decimals.
            this.activityGrid.Columns[3].DefaultCellStyle.Format = "N2";
            // Row index -1 is the header row, so double-clicking a header opens nothing.
            this.activityGrid.CellDoubleClick += (s, e) => { if (e.RowIndex > -1) editActivity(this.currentActivityId); };
            // Every change of the selected risk refills the activity list.
            this.grid.SelectionChanged += (s, e) => fillActivities();

            KryptonHeaderGroup activities = new KryptonHeaderGroup();
            activities.Dock = DockStyle.Bottom;
            activities.Height = 170;
            activities.ValuesPrimary.Heading = "Мероприятия по снижению риска";
            activities.HeaderVisibleSecondary = false;
            ToolStrip toolStrip = new ToolStrip();
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Items.Add("Добавить", DalbeLix.Properties.Resources.ICO_new_32_1, (s, e) => editActivity(null));
            toolStrip.Items.Add("Изменить", DalbeLix.Properties.Resources.Edit, (s, e) => editActivity(this.currentActivityId));
            toolStrip.Items.Add("Удалить", DalbeLix.Properties.Resources.delete, deleteButton_Click);
            activities.Panel.Controls.Add(this.activityGrid);
            activities.Panel.Controls.Add(toolStrip);
            // Added before the activity panel so that, with WinForms docking, the activity panel
            // takes the bottom edge and the splitter sits just above it to resize it.
            Splitter splitter = new Splitter();
            splitter.Dock = DockStyle.Bottom;
            this.headerGroup.Panel.Controls.Add(splitter);
            this.headerGroup.Panel.Controls.Add(activities);
        }

        protected override Form editForm(string risk_id, int viewType)
        {
            return new enterRiskPage_4_EditForm(risk_id, 0, viewType);
        }

        public override void refreshData()
        {
            // The activity tables are refilled before base.refreshData and fillActivities, because
            // fillActivities reads them.
            myFunctions.Fill(new ActivityTableAdapter(), this.rADataSet.Activity);
            myFunctions.Fill(new Risk_2_ActivityTableAdapter(), this.rADataSet.Risk_2_Activity);
            myFunctions.Fill(new Coming_InfluenceTableAdapter(), this.rADataSet.Coming_Influence);
            myFunctions.Fill(new Level_InfluenceTableAdapter(), this.rADataSet.Level_Influence);
            base.refreshData();
            fillActivities();
        }

        private object currentActivityId
        {
            // Null when the grid has no current row; otherwise the activity_id stored in the row's
            // Tag.
            get { return this.activityGrid.CurrentRow == null ? null : this.activityGrid.CurrentRow.Tag; }
        }

        /// <summary>Lists the activities linked to the selected risk.</summary>
        private void fillActivities()
        {
            this.activityGrid.Rows.Clear();
            object risk_id = this.currentRiskId;
            if (risk_id == null)
                return;
            // Walks the link rows of the current risk and looks up each activity by its id. A link
            // whose activity is not in the Activity table is skipped.
            foreach (DataRow link in this.rADataSet.Risk_2_Activity.Select("risk_id = '" + risk_id + "'"))
            {
                DataRow activity = this.rADataSet.Activity.Rows.Find(link["activity_id"]);
                if (activity == null)
                    continue;
                DataRow level = link["level_influence_id"] == DBNull.Value ? null : this.rADataSet.Level_Influence.Rows.Find(link["level_influence_id"]);
                // The level is shown as name and weight, e.g. name "A" with weight 2 gives "A
                // (2)"; an empty level leaves the cell empty. Rows.Add returns the new row's
                // index, which is used to set its Tag.
                int i = this.activityGrid.Rows.Add(activity["activity_name"], date(activity["date_bgn"]), date(activity["date_end"]),
                    activity["price"], myFunctions.Lookup(this.rADataSet.Coming_Influence, activity["coming_influence_id"], "coming_influence_name"),
                    level == null ? null : level["name"] + " (" + level["weight"] + ")");
                this.activityGrid.Rows[i].Tag = activity["activity_id"];
            }
        }

        private static string date(object value)
        {
            // An empty date shows as an empty cell.
            return value == DBNull.Value ? "" : ((DateTime)value).ToShortDateString();
        }

        /// <summary>Adds an activity to the selected risk (activity_id null) or changes one of its activities.</summary>
        private void editActivity(object activity_id)
        {
            object risk_id = this.currentRiskId;
            if (risk_id == null)
                return;
            // The current risk id is cast to Guid for the form. The using block disposes the
            // dialog, and the lists are reloaded only after OK.
            using (activityEditForm form = new activityEditForm((Guid)risk_id, activity_id))
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
            refreshData();
        }

        /// <summary>Removes the selected activity from the risk, and the activity itself when no other risk has it.</summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            object activity_id = this.currentActivityId;
            if (activity_id == null || MessageBox.Show("Удалить мероприятие «" + this.activityGrid.CurrentRow.Cells[0].Value + "» из мероприятий риска?",
                "Удаление мероприятия", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Delete only marks the link row; Update then sends the deletion to the database.
            this.rADataSet.Risk_2_Activity.Rows.Find(new object[] { this.currentRiskId, activity_id }).Delete();
            Risk_2_ActivityTableAdapter linkAdapter = new Risk_2_ActivityTableAdapter();
            // Both adapters take their connection string from the user-scoped RAConnectionString
            // setting.
            linkAdapter.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
            linkAdapter.Update(this.rADataSet.Risk_2_Activity);
            // The count is taken from the database after the link is gone. If no other risk still
            // links to the activity, the activity row is deleted as well; otherwise it stays.
            if (linkAdapter.GetDataByActivity_Id((Guid)activity_id).Rows.Count == 0)
            {
                this.rADataSet.Activity.Rows.Find(activity_id).Delete();
                ActivityTableAdapter activityAdapter = new ActivityTableAdapter();
                activityAdapter.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
                activityAdapter.Update(this.rADataSet.Activity);
            }
            // Reloads the tables so the grids show what the database now holds.
            refreshData();
        }
    }
}
