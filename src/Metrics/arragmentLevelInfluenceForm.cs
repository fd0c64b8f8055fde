/*
 * Lets the user edit the Level_Influence scale, with columns for order, name and weight, through
 * the shared grid form; usedIn names the one Risk_2_Activity column that holds these rows' ids.
 */
using DalbeLix.classTools;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix.Metrics
{
    /// <summary>The scale of an activity's degree of influence on a risk.</summary>
    public class arragmentLevelInfluenceForm : gridForm<RADataSet.Level_InfluenceDataTable>
    {
        public arragmentLevelInfluenceForm() : base("Степень воздействия мероприятия", new Level_InfluenceTableAdapter(), "name")
        {
            this.addColumn("order", "№ п/п", 48);
            this.addColumn("name", "Степень воздействия", 0);
            this.addColumn("weight", "Вес", 48);
            this.usedIn = new string[] { "Risk_2_Activity.level_influence_id" };
        }
    }
}
