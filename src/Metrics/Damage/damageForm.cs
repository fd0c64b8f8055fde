using System;
using System.Linq;
using DalbeLix.classTools;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix.Metrics.Damage
{
    /// <summary>The damage scale of one damage group; the risk matrix follows its rows on OK.</summary>
    public class damageForm : gridForm<RADataSet.DamageDataTable>
    {
        public damageForm(string groupName, string group_damage_id) : base(groupName, new DamageTableAdapter(), "description")
        {
            this.addColumn("order", "№ п/п", 48);
            this.addColumn("description", "Степень ущерба", 0);
            this.addColumn("weight", "Вес", 48);
            this.setFilter("group_damage_id", new Guid(group_damage_id));
            // A risk keeps its damages in damage_N_id and new_damage_N_id, N = 1..10.
            this.usedIn = Enumerable.Range(1, 10).SelectMany(n => new string[] { "Risk.damage_" + n + "_id", "Risk.new_damage_" + n + "_id" }).ToArray();
        }

        protected override void saved()
        {
            dataTools.syncMatrix(this.tableAdapter.Connection);
        }
    }
}
