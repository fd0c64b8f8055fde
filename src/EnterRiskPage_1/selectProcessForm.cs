/*
 * Dialog that lists processes through ProcessTableAdapter inside the shared gridForm. When a row
 * is chosen, it copies that row's id and name into two public fields for the caller.
 */
using System;
using System.Data;
using DalbeLix.classTools;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix.EnterRiskPage_1
{
    /// <summary>Picks a process; both fields stay null when the dialog closes without a choice.</summary>
    public class selectProcessForm : gridForm<RADataSet.ProcessDataTable>
    {
        public Guid? process_id;
        public string process_name;

        public selectProcessForm() : base("Выбор вида деятельности, типа процесса", new ProcessTableAdapter(), "process_name", true)
        {
            this.addColumn("process_name", "Вид деятельности, тип процесса", 0);
        }

        protected override void choose(DataRow row)
        {
            // process_id is the table's key, so this cast never meets DBNull.
            this.process_id = (Guid)row["process_id"];
            this.process_name = row["process_name"].ToString();
        }
    }
}
