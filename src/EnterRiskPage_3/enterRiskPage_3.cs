using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix.EnterRiskPage_3
{
    /// <summary>
    /// Step 3: every production risk with its assessment, the frequency and, per enabled damage
    /// group of type 0, the damage coloured by the level the risk matrix gives; the risk is assessed
    /// (viewType 1) or viewed (0) in enterRiskPage_3_EditForm.
    /// </summary>
    public class enterRiskPage_3 : riskLevelsPage
    {
        public enterRiskPage_3() : base("Шаг 3. Оценка рисков", "", false, true)
        {
            this.hint = "Шаг 3. Оцените каждый риск: укажите частоту реализации опасности и значимость последствий " +
                "по каждому виду ущерба (кнопка «Оценить» или двойной щелчок по строке). Цвет ячейки показывает уровень " +
                "риска по матрице: зелёный - низкий, жёлтый - средний, красный - высокий. Затем нажмите «Далее».";
        }
    }

    /// <summary>
    /// The list the risk pages 3, 31 and 4 share: production risks of the owner chosen in the filter
    /// with the current (prefix "") or expected ("new_") frequency and damages, each damage cell
    /// coloured by its level; Back/Next below and the buttons that open the risk's edit form above.
    /// </summary>
    public class riskLevelsPage : DalbeLix.riskPageControl
    {
        private static readonly string[] levelNames = { "", "Низкий", "Средний", "Высокий" };
        protected RADataSet rADataSet = new RADataSet();
        protected KryptonHeaderGroup headerGroup;
        protected KryptonDataGridView grid = makeGrid(null);
        private string prefix;
        private bool bySignificance;

        protected riskLevelsPage(string heading, string prefix, bool bySignificance, bool next)
        {
            this.prefix = prefix;
            this.bySignificance = bySignificance;
            this.headerGroup = makeLayout(heading, true, next);
            this.grid.CellDoubleClick += (s, e) => { if (e.RowIndex > -1) showEditForm(1); };
            ToolStrip toolStrip = new ToolStrip();
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Items.Add("Оценить", DalbeLix.Properties.Resources.Edit, (s, e) => showEditForm(1));
            toolStrip.Items.Add("Просмотр", DalbeLix.Properties.Resources.PropertySheet, (s, e) => showEditForm(0));
            this.headerGroup.Panel.Controls.Add(this.grid);
            this.headerGroup.Panel.Controls.Add(toolStrip);
        }

        /// <summary>The risk_id of the selected row, or null.</summary>
        protected object currentRiskId
        {
            get { return this.grid.CurrentRow == null ? null : this.grid.CurrentRow.Tag; }
        }

        private static void paint(DataGridViewCell cell, int level)
        {
            if (level == 0)
                return;
            cell.Style.BackColor = cell.Style.SelectionBackColor = myFunctions.LevelColor(level);
            cell.Style.ForeColor = cell.Style.SelectionForeColor = level == 2 ? Color.Black : Color.White;
        }

        /// <summary>
        /// Reads the risks again and lists them; by significance only the assessed ones, the highest
        /// level first and among equals the one with more damages at that level.
        /// </summary>
        public override void refreshData()
        {
            object key = this.currentRiskId;
            myFunctions.Fill(new FrequencyTableAdapter(), this.rADataSet.Frequency);
            myFunctions.Fill(new group_damageTableAdapter(), this.rADataSet.group_damage);
            myFunctions.Fill(new DamageTableAdapter(), this.rADataSet.Damage);
            myFunctions.Fill(new Damage_FrequencyTableAdapter(), this.rADataSet.Damage_Frequency);
            myFunctions.Fill(new RiskTableAdapter(), this.rADataSet.Risk);
            DataRow[] groups = this.rADataSet.group_damage.Select("enable = true AND group_damage_type = 0", "order");

            this.grid.Rows.Clear();
            this.grid.Columns.Clear();
            List<string> headers = new List<string>();
            if (this.bySignificance)
                headers.Add("Уровень риска");
            headers.AddRange(new[] { "Объект риска", "Опасность", this.prefix == "" ? "Частота" : "Ожидаемая частота" });
            headers.AddRange(groups.Select(g => g["name"].ToString()));
            foreach (string header in headers)
                this.grid.Columns.Add(header, header);

            string filter = "risk_source_type = 0" + ownerFilter("enterprise_id");
            List<KeyValuePair<int, DataGridViewRow>> rows = new List<KeyValuePair<int, DataGridViewRow>>();
            foreach (DataRow risk in this.rADataSet.Risk.Select(filter))
            {
                object frequency = risk[this.prefix + "frequency_id"];
                if (this.bySignificance && frequency == DBNull.Value)
                    continue;
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(this.grid);
                row.Tag = risk["risk_id"];
                int c = this.bySignificance ? 1 : 0;
                row.Cells[c++].Value = risk["source_name"];
                row.Cells[c++].Value = risk["danger_name"];
                row.Cells[c++].Value = myFunctions.Lookup(this.rADataSet.Frequency, frequency, "name");
                List<int> levels = new List<int>();
                foreach (DataRow g in groups)
                {
                    object damage = risk[this.prefix + myFunctions.DamageColumn(g)];
                    levels.Add(myFunctions.RiskLevel(this.rADataSet, frequency, damage));
                    row.Cells[c].Value = myFunctions.Lookup(this.rADataSet.Damage, damage, "description");
                    paint(row.Cells[c++], levels.Last());
                }
                int top = levels.Count == 0 ? 0 : levels.Max();
                if (this.bySignificance)
                {
                    row.Cells[0].Value = levelNames[top];
                    paint(row.Cells[0], top);
                }
                rows.Add(new KeyValuePair<int, DataGridViewRow>(this.bySignificance ? top * 100 + levels.Count(l => l == top) : 0, row));
            }
            this.grid.Rows.AddRange(rows.OrderByDescending(r => r.Key).Select(r => r.Value).ToArray());
            foreach (DataGridViewRow row in this.grid.Rows)
                if (row.Tag.Equals(key))
                    this.grid.CurrentCell = row.Cells[0];
        }

        /// <summary>The form that assesses (viewType 1) or shows (0) the risk.</summary>
        protected virtual Form editForm(string risk_id, int viewType)
        {
            return new enterRiskPage_3_EditForm(risk_id, 0, viewType);
        }

        private void showEditForm(int viewType)
        {
            object key = this.currentRiskId;
            if (key == null)
                return;
            using (Form form = editForm(key.ToString(), viewType))
                form.ShowDialog(this);
            refreshData();
        }
    }
}
