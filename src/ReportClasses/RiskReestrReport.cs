/*
 * Builds the HTML risk register from one load of the risk data. Each risk gets its descriptive
 * columns, then a damage and risk-level pair for every group that HtmlReport.Groups returns, and
 * the table goes to HtmlReport.Show.
 */
using System;
using System.Data;
using System.Text;
using DalbeLix.Data;

namespace DalbeLix.ReportClasses
{
    /// <summary>
    /// The risk register: each production risk with its owner, object, process, equipment, danger
    /// and frequency, and for each enabled damage group the damage and the risk level of the matrix.
    /// </summary>
    public class RiskReestrReport
    {
        public void makeRiskReestrReport()
        {
            RADataSet data = HtmlReport.LoadRisks();
            DataRow[] groups = HtmlReport.Groups(data);
            string header = "<tr>" + HtmlReport.Head("rowspan=\"2\"", "№", "Владелец риска", "Объект", "Процесс", "Оборудование", "Опасность", "Частота");
            // The same loop adds each group's first-row heading and its "damage / risk level" pair
            // in the second row, so the two header rows stay aligned.
            string second = "";
            foreach (DataRow g in groups)
            {
                header += HtmlReport.Head("colspan=\"2\"", g["name"].ToString());
                second += HtmlReport.Head("", "Ущерб", "Уровень риска");
            }
            header += "</tr><tr>" + second + "</tr>";

            StringBuilder rows = new StringBuilder();
            int n = 0;
            foreach (DataRow r in HtmlReport.Risks(data))
            {
                rows.Append("<tr>").Append(HtmlReport.Cell(++n))
                    .Append(HtmlReport.Cell(myFunctions.Lookup(data.Enterprise, r["enterprise_id"], "enterprise_name")))
                    .Append(HtmlReport.Cell(r["source_name"])).Append(HtmlReport.Cell(r["process_name"]))
                    .Append(HtmlReport.Cell(r["equipment_name"])).Append(HtmlReport.Cell(r["danger_name"]))
                    .Append(HtmlReport.Cell(myFunctions.Lookup(data.Frequency, r["frequency_id"], "name")));
                foreach (DataRow g in groups)
                {
                    // The damage key is read once and used twice: once to look up its description,
                    // and once, paired with the frequency, to get the matrix level.
                    object damage = r[myFunctions.DamageColumn(g)];
                    rows.Append(HtmlReport.Cell(myFunctions.Lookup(data.Damage, damage, "description")))
                        .Append(HtmlReport.LevelCell(myFunctions.RiskLevel(data, r["frequency_id"], damage)));
                }
                rows.Append("</tr>\n");
            }
            HtmlReport.Show("RiskReestr", "Реестр рисков", header, rows);
        }
    }
}
