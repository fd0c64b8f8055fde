/*
 * Edits the dangers of one type in a grid, filtered and defaulted by that type.
 */
using System;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix.classTools
{
    /// <summary>The dangers of one type (0 production, 1 occupational).</summary>
    public class dangerForm : gridForm<RADataSet.DangerDataTable>
    {
        public dangerForm(string title, string type) : base(title, new DangerTableAdapter(), "danger_name")
        {
            this.addColumn("danger_name", "Опасность", 0);
            this.setFilter("danger_type", Convert.ToInt32(type));
            // A saved danger cannot be deleted while any Risk.danger_id still holds its key.
            this.usedIn = new string[] { "Risk.danger_id" };
        }
    }
}
