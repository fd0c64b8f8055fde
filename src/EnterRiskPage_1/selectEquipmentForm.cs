/*
 * Dialog that lists equipment types through EquipmentTableAdapter inside the shared gridForm. When
 * a row is chosen, it copies that row's id and name into two public fields for the caller.
 */
using System;
using System.Data;
using DalbeLix.classTools;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix.EnterRiskPage_1
{
    /// <summary>Picks an equipment type; both fields stay null when the dialog closes without a choice.</summary>
    public class selectEquipmentForm : gridForm<RADataSet.EquipmentDataTable>
    {
        public Guid? equipment_id;
        public string equipment_name;

        public selectEquipmentForm() : base("Выбор типа оборудования", new EquipmentTableAdapter(), "equipment_name", true)
        {
            this.addColumn("equipment_name", "Тип оборудования", 0);
        }

        protected override void choose(DataRow row)
        {
            // equipment_id is the table's key, so this cast never meets DBNull.
            this.equipment_id = (Guid)row["equipment_id"];
            this.equipment_name = row["equipment_name"].ToString();
        }
    }
}
