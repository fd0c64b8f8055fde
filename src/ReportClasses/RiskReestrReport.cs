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
        public void makeImpactReport()
        {
            RADataSet data = HtmlReport.LoadRisks();
            DataRow[] groups = HtmlReport.Groups(data);
            string header = "<tr>";
            foreach (string name in new[] { "№", "Владелец риска", "Объект", "Процесс", "Оборудование", "Опасность", "Частота" })
                header += HtmlReport.Head(name, "rowspan=\"2\"");
            string second = "";
            foreach (DataRow g in groups)
            {
                header += HtmlReport.Head(g["name"].ToString(), "colspan=\"2\"");
                second += HtmlReport.Head("Ущерб", "") + HtmlReport.Head("Уровень риска", "");
            }
            header += "</tr><tr>" + second + "</tr>";

            StringBuilder rows = new StringBuilder();
            int n = 0;
            foreach (DataRow r in HtmlReport.Risks(data))
            {
                rows.Append("<tr>").Append(HtmlReport.Cell(++n))
                    .Append(HtmlReport.Cell(HtmlReport.Name(data.Enterprise, r["enterprise_id"], "enterprise_name")))
                    .Append(HtmlReport.Cell(r["source_name"])).Append(HtmlReport.Cell(r["process_name"]))
                    .Append(HtmlReport.Cell(r["equipment_name"])).Append(HtmlReport.Cell(r["danger_name"]))
                    .Append(HtmlReport.Cell(HtmlReport.Name(data.Frequency, r["frequency_id"], "name")));
                foreach (DataRow g in groups)
                {
                    object damage = r["damage_" + g["column_name"].ToString().Substring(11) + "_id"];
                    rows.Append(HtmlReport.Cell(HtmlReport.Name(data.Damage, damage, "description")))
                        .Append(HtmlReport.LevelCell(HtmlReport.Level(data, r["frequency_id"], damage)));
                }
                rows.Append("</tr>\n");
            }
            HtmlReport.Show("RiskReestr", "Реестр рисков", header, rows);
        }
    }
}
