/*
 * Keeps the dangers assigned to each risk object of type 0. The left grid lists objects through
 * objectBindingSource, and each change of its current row reruns filterRisks, so the right grid
 * shows only that object's Risk rows. Both binding sources read the one shared rADataSet;
 * refreshData reloads it from the project and puts the selection back by key. Adding saves new
 * Risk rows for the dangers checked in a dialog. Deleting goes through deleteRisks, which uses its
 * own data set, so both actions end with refreshData to bring the shared set up to date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix
{
    /// <summary>
    /// Step 2: the dangers of each risk object. For the object chosen on the left (Risk_Source of
    /// type 0) the right list holds its Risk rows, each naming one danger of type 0.
    /// </summary>
    public class enterRiskPage_2 : riskPageControl
    {
        /// <summary>
        /// One data set backs both grids; the two adapters below fill its Risk_Source and Risk
        /// tables, and the Risk adapter also saves new rows.
        /// </summary>
        private RADataSet rADataSet = new RADataSet();
        private Risk_SourceTableAdapter risk_SourceTableAdapter = new Risk_SourceTableAdapter();
        private RiskTableAdapter riskTableAdapter = new RiskTableAdapter();
        private BindingSource objectBindingSource = new BindingSource();
        private BindingSource riskBindingSource = new BindingSource();

        public enterRiskPage_2()
        {
            this.hint = "Шаг 2. Выберите объект слева и укажите справа опасности, которым он подвержен " +
                "(кнопки «Добавить опасность» и «Удалить опасность»). Затем нажмите «Далее», чтобы оценить риски.";
            this.objectBindingSource.DataSource = this.rADataSet;
            this.objectBindingSource.DataMember = "Risk_Source";
            // Only objects of type 0 are listed; refreshData later replaces this filter with one
            // that also appends the text from ownerFilter.
            this.objectBindingSource.Filter = "risk_source_type = 0";
            // Without this handler, choosing another object would leave the right grid showing the
            // previous object's dangers.
            this.objectBindingSource.CurrentChanged += (s, e) => filterRisks();
            this.riskBindingSource.DataSource = this.rADataSet;
            this.riskBindingSource.DataMember = "Risk";
            this.riskBindingSource.Sort = "danger_name";
            // No object is current yet, so this sets the IS NULL filter and the danger list never
            // starts out unfiltered.
            filterRisks();

            KryptonHeaderGroup group = makeLayout("Шаг 2. Опасности объектов", true, true);
            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            split.Panel1.Controls.Add(makeGrid(this.objectBindingSource, "source_name|Объект", "enterprise_name|Владелец риска"));
            split.Panel2.Controls.Add(makeGrid(this.riskBindingSource, "danger_name|Опасность"));
            ToolStrip toolStrip = new ToolStrip();
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Items.Add("Добавить опасность", DalbeLix.Properties.Resources.ICO_new_32_1, addButton_Click);
            toolStrip.Items.Add("Удалить опасность", DalbeLix.Properties.Resources.delete, deleteButton_Click);
            split.Panel2.Controls.Add(toolStrip);
            group.Panel.Controls.Add(split);
        }

        public override void refreshData()
        {
            // The chosen object's key is read before the tables are refilled, because refilling
            // moves Current; selectKey gets it afterwards to restore the choice.
            DataRowView current = this.objectBindingSource.Current as DataRowView;
            object key = current == null ? null : current["risk_source_id"];
            myFunctions.Fill(this.riskTableAdapter, this.rADataSet.Risk);
            myFunctions.Fill(this.risk_SourceTableAdapter, this.rADataSet.Risk_Source);
            this.objectBindingSource.Filter = "risk_source_type = 0" + ownerFilter("enterprise_id");
            selectKey(this.objectBindingSource, "risk_source_id", key);
            // Reapplied at the end so the danger list matches whichever object is current after
            // the new filter and selection, whether or not CurrentChanged fired.
            filterRisks();
        }

        /// <summary>Narrows the danger list to the Risk rows of the chosen object.</summary>
        private void filterRisks()
        {
            DataRowView current = this.objectBindingSource.Current as DataRowView;
            // For example, an object whose risk_source_id is k gives the filter risk_source_id =
            // 'k'.
            this.riskBindingSource.Filter = current == null ? "risk_source_id IS NULL" : String.Format("risk_source_id = '{0}'", current["risk_source_id"]);
        }

        /// <summary>
        /// Offers the dangers of type 0 the object does not have yet; each one checked becomes a new
        /// Risk row of the object.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            DataRowView current = this.objectBindingSource.Current as DataRowView;
            if (current == null)
                return;
            // Dangers are read fresh each time, so dangers added to the classifier since the last
            // click appear in the dialog.
            myFunctions.Fill(new DangerTableAdapter(), this.rADataSet.Danger);
            // Rows are added to dangers in step with the list items, so an index from
            // list.CheckedIndices is also the index of the matching row in dangers.
            List<DataRow> dangers = new List<DataRow>();
            CheckedListBox list = new CheckedListBox();
            // Type-0 dangers are taken in name order, and a danger is skipped when the Risk table
            // already links it to this object, so no danger is offered twice.
            foreach (DataRow danger in this.rADataSet.Danger.Select("danger_type = 0", "danger_name"))
                if (this.rADataSet.Risk.Select(String.Format("risk_source_id = '{0}' AND danger_id = '{1}'", current["risk_source_id"], danger["danger_id"])).Length == 0)
                {
                    dangers.Add(danger);
                    list.Items.Add(danger["danger_name"]);
                }
            // Either every type-0 danger is already attached or there are none, so a message is
            // shown instead of an empty dialog.
            if (dangers.Count == 0)
            {
                MessageBox.Show("Нет опасностей, которые можно добавить объекту. Пополните классификатор опасностей.",
                    "Опасности объекта", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Cancelling or closing the dialog adds nothing.
            if (!chooseDangers(list))
                return;
            foreach (int i in list.CheckedIndices)
            {
                DataRow risk = this.rADataSet.Risk.NewRow();
                // The key is made here, so the new rows need nothing from the database before
                // Update.
                risk["risk_id"] = Guid.NewGuid();
                risk["risk_source_id"] = current["risk_source_id"];
                risk["danger_id"] = dangers[i]["danger_id"];
                this.rADataSet.Risk.Rows.Add(risk);
            }
            // New rows are saved at once, and refreshData then reloads both tables and restores
            // the chosen object.
            this.riskTableAdapter.Update(this.rADataSet.Risk);
            refreshData();
        }

        /// <summary>
        /// Returns true only when OK closes the dialog; Cancel, which ButtonBar makes the form's
        /// CancelButton, and the close box both give false.
        /// </summary>
        private bool chooseDangers(CheckedListBox list)
        {
            using (KryptonForm form = new KryptonForm())
            {
                form.Text = "Выбор опасностей";
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowInTaskbar = false;
                form.MinimizeBox = false;
                form.Size = new System.Drawing.Size(420, 400);
                list.Dock = DockStyle.Fill;
                list.CheckOnClick = true;
                list.BackColor = System.Drawing.SystemColors.Window;
                Label label = new Label();
                label.Text = "Отметьте опасности объекта:";
                label.Dock = DockStyle.Top;
                KryptonButton okButton, cancelButton;
                KryptonPanel bar = myFunctions.ButtonBar(form, out okButton, out cancelButton);
                // Setting DialogResult on the button is what closes the modal form with OK,
                // because ButtonBar leaves OK to the caller.
                okButton.DialogResult = DialogResult.OK;
                // The list is added first so that, docked Fill, it takes the room left between the
                // top label and the bottom bar.
                form.Controls.AddRange(new Control[] { list, label, bar });
                form.AcceptButton = okButton;
                return form.ShowDialog(this) == DialogResult.OK;
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            DataRowView risk = this.riskBindingSource.Current as DataRowView;
            // Nothing happens without a chosen danger or without a Yes answer.
            if (risk == null || MessageBox.Show(String.Format("Удалить опасность «{0}» объекта вместе с её оценкой?", risk["danger_name"]),
                "Опасности объекта", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // deleteRisks works on its own data set and leaves rADataSet unchanged, so refreshData
            // must reload it.
            deleteRisks(String.Format("risk_id = '{0}'", risk["risk_id"]));
            refreshData();
        }

        /// <summary>Deletes the Risk rows that match filter together with their links to activities.</summary>
        internal static void deleteRisks(string filter)
        {
            // Being static, the method loads its own copy of Risk and Risk_2_Activity; a caller
            // that holds other data sets must reload them afterwards.
            RADataSet data = new RADataSet();
            RiskTableAdapter riskTableAdapter = new RiskTableAdapter();
            Risk_2_ActivityTableAdapter linkTableAdapter = new Risk_2_ActivityTableAdapter();
            myFunctions.Fill(riskTableAdapter, data.Risk);
            myFunctions.Fill(linkTableAdapter, data.Risk_2_Activity);
            foreach (DataRow risk in data.Risk.Select(filter))
            {
                foreach (DataRow link in data.Risk_2_Activity.Select(String.Format("risk_id = '{0}'", risk["risk_id"])))
                    link.Delete();
                risk.Delete();
            }
            // Links are saved before risks, so the link rows that point to a risk are gone from
            // the database before the risk row itself is deleted.
            linkTableAdapter.Update(data.Risk_2_Activity);
            riskTableAdapter.Update(data.Risk);
        }
    }
}
