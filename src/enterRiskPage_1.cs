/*
 * Lists the risk objects of type 0 in a grid on one page of the risk steps. refreshData reloads
 * Risk_Source, narrows the list by owner and selects the previously current object again by its
 * key. Add, edit and view open the edit form modally and then refresh. Delete first removes the
 * object's risks through enterRiskPage_2.deleteRisks, then deletes the object and writes the
 * change at once, since this page has no separate save step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix
{
    /// <summary>
    /// Step 1: the risk objects, Risk_Source rows of type 0 with their owner, process and
    /// equipment; they are added, edited, viewed and deleted through enterRiskPage_1_EditForm.
    /// </summary>
    public class enterRiskPage_1 : riskPageControl
    {
        /// <summary>
        /// The page's own dataset; the grid binds to its Risk_Source table through the binding
        /// source.
        /// </summary>
        private RADataSet rADataSet = new RADataSet();
        private Risk_SourceTableAdapter risk_SourceTableAdapter = new Risk_SourceTableAdapter();
        private BindingSource bindingSource = new BindingSource();
        private KryptonDataGridView grid;

        public enterRiskPage_1()
        {
            this.hint = "Шаг 1. Укажите объекты - источники производственного риска: для каждого владельца риска " +
                "добавьте объект, его процесс и оборудование (кнопки «Добавить», «Изменить», «Просмотр», «Удалить»). " +
                "Затем нажмите «Далее», чтобы указать опасности объектов.";
            // The type filter is set here before any data arrives; refreshData rebuilds it
            // together with the owner condition.
            this.bindingSource.DataSource = this.rADataSet;
            this.bindingSource.DataMember = "Risk_Source";
            this.bindingSource.Filter = "risk_source_type = 0";
            KryptonHeaderGroup group = makeLayout("Шаг 1. Объекты риска", false, true);
            this.grid = makeGrid(this.bindingSource, "enterprise_name|Владелец риска", "source_name|Объект",
                "process_name|Процесс", "equipment_name|Оборудование");
            // Double clicks on the header row (index -1) are ignored.
            this.grid.CellDoubleClick += (s, e) => { if (e.RowIndex > -1) showEditForm(1); };
            ToolStrip toolStrip = new ToolStrip();
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Items.Add("Добавить", DalbeLix.Properties.Resources.ICO_new_32_1, addButton_Click);
            toolStrip.Items.Add("Изменить", DalbeLix.Properties.Resources.Edit, (s, e) => showEditForm(1));
            toolStrip.Items.Add("Просмотр", DalbeLix.Properties.Resources.PropertySheet, (s, e) => showEditForm(0));
            toolStrip.Items.Add("Удалить", DalbeLix.Properties.Resources.delete, deleteButton_Click);
            group.Panel.Controls.Add(this.grid);
            group.Panel.Controls.Add(toolStrip);
        }

        public override void refreshData()
        {
            // The key is taken before the table is refilled, so the same object can be selected
            // again afterwards.
            object key = currentKey();
            myFunctions.Fill(this.risk_SourceTableAdapter, this.rADataSet.Risk_Source);
            // The type condition always stays, and ownerFilter's text is appended to it.
            this.bindingSource.Filter = "risk_source_type = 0" + ownerFilter("enterprise_id");
            selectKey(this.bindingSource, "risk_source_id", key);
        }

        private object currentKey()
        {
            DataRowView row = this.bindingSource.Current as DataRowView;
            return row == null ? null : row["risk_source_id"];
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            enterRiskPage_1_EditForm form = new enterRiskPage_1_EditForm();
            form.ShowDialog(this);
            refreshData();
            // The edit form reports its key as a string, which is turned into a Guid for
            // selectKey; a null key is passed on as null, and a string that is not a Guid throws
            // FormatException.
            selectKey(this.bindingSource, "risk_source_id", form.currentKey == null ? null : (object)new Guid(form.currentKey));
        }

        /// <summary>Opens the selected object for editing (viewType 1) or viewing only (0).</summary>
        private void showEditForm(int viewType)
        {
            // With nothing selected, no form opens.
            object key = currentKey();
            if (key == null)
                return;
            // viewType 1 opens the object for editing, 0 for viewing only; the page refreshes
            // after either, keeping the selection.
            new enterRiskPage_1_EditForm(key.ToString(), viewType).ShowDialog(this);
            refreshData();
        }

        /// <summary>Deletes the selected object with its dangers (Risk rows) after the user agrees.</summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            DataRowView row = this.bindingSource.Current as DataRowView;
            if (row == null || MessageBox.Show(String.Format("Удалить объект «{0}» вместе с его опасностями и их оценками?", row["source_name"]),
                "Удаление объекта", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The dependent Risk rows go first, chosen by a filter on this object's key, before
            // the object row itself is deleted.
            enterRiskPage_2.deleteRisks(String.Format("risk_source_id = '{0}'", row["risk_source_id"]));
            row.Row.Delete();
            // Writes the deletion to the database right away, before the page reloads.
            this.risk_SourceTableAdapter.Update(this.rADataSet.Risk_Source);
            refreshData();
        }
    }
}
