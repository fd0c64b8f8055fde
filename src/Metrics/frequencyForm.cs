/*
 * Lets the user edit the Frequency scale, with columns for order, name, description and weight,
 * through the shared grid form. After each save it brings the risk matrix in line with the
 * frequency rows.
 */
using DalbeLix.classTools;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix.Metrics
{
    /// <summary>The frequency scale; the risk matrix follows its rows on OK.</summary>
    public class frequencyForm : gridForm<RADataSet.FrequencyDataTable>
    {
        public frequencyForm() : base("Частота реализации опасности", new FrequencyTableAdapter(), "name")
        {
            this.ClientSize = new System.Drawing.Size(593, 330);
            this.addColumn("order", "№ п/п", 48);
            this.addColumn("name", "Частота", 160);
            this.addColumn("description", "Описание", 0);
            this.addColumn("weight", "Вес", 48);
            // A risk refers to a frequency both in its current assessment and in its assessment
            // after treatment.
            this.usedIn = new string[] { "Risk.frequency_id", "Risk.new_frequency_id" };
        }

        protected override void saved()
        {
            // Runs over the adapter's own connection, once the saved rows are in the database.
            dataTools.syncMatrix(this.tableAdapter.Connection);
        }
    }
}
