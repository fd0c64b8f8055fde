using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix.classTools
{
    public class processForm : gridForm<RADataSet.ProcessDataTable>
    {
        public processForm() : base("Вид деятельности, тип процесса", new ProcessTableAdapter(), "process_name")
        {
            this.addColumn("process_name", "Вид деятельности, тип процесса", 0);
            this.usedIn = new string[] { "Risk_Source.process_id" };
        }
    }
}
