/*
 * Edits the equipment types in a grid; an equipment type that a Risk_Source row refers to is kept
 * from deletion.
 */
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix.classTools
{
    public class equipmentForm : gridForm<RADataSet.EquipmentDataTable>
    {
        public equipmentForm() : base("Тип оборудования", new EquipmentTableAdapter(), "equipment_name")
        {
            this.addColumn("equipment_name", "Тип оборудования", 0);
            this.usedIn = new string[] { "Risk_Source.equipment_id" };
        }
    }
}
