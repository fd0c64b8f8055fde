/*
 * Edits danger sources in a grid; usedIn stays empty, so isUsed finds no reference and blocks no
 * deletion.
 */
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix.classTools
{
    public class dangerSourceForm : gridForm<RADataSet.Danger_SourceDataTable>
    {
        public dangerSourceForm() : base("Источники опасности", new Danger_SourceTableAdapter(), "danger_source_name")
        {
            this.addColumn("danger_source_name", "Источник опасности", 0);
        }
    }
}
