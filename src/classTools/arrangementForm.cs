/*
 * Lists the typical activities in an editable grid, filtered by type, with empty names rejected on
 * OK.
 */
using System;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix.classTools
{
    /// <summary>The typical activities of one type (0 production, 1 occupational).</summary>
    public class arrangementForm : gridForm<RADataSet.ArrangementDataTable>
    {
        public arrangementForm(string title, string type) : base(title, new ArrangementTableAdapter(), "arrangement_name")
        {
            this.addColumn("arrangement_name", "Мероприятие", 0);
            // The type string goes through Convert.ToInt32, so a non-numeric value throws
            // FormatException.
            this.setFilter("arrangement_type", Convert.ToInt32(type));
        }
    }
}
