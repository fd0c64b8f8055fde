using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DalbeLix.Data;

namespace DalbeLix.ReportClasses
{
    /// <summary>
    /// The impact of the activities: for each production risk its current frequency and risk levels
    /// against the expected ones (frequency_id / damage_N_id against new_frequency_id /
    /// new_damage_N_id), with the activities linked to it and their degree of influence.
    /// </summary>
    public class ImpactReport
    {
        public void makeImpactReport()
        {
            RADataSet data = HtmlReport.LoadRisks();
            DataRow[] groups = HtmlReport.Groups(data);
            string header = "<tr>";
            foreach (string name in new[] { "№", "Владелец риска", "Объект", "Опасность" })
                header += HtmlReport.Head(name, "rowspan=\"2\"");
            header += HtmlReport.Head("Частота", "colspan=\"2\"");
            foreach (DataRow g in groups)
                header += HtmlReport.Head("Уровень риска: " + g["name"], "colspan=\"2\"");
            header += HtmlReport.Head("Мероприятия", "rowspan=\"2\"") + "</tr><tr>" + HtmlReport.Head("текущая", "") + HtmlReport.Head("ожидаемая", "");
            foreach (DataRow g in groups)
                header += HtmlReport.Head("текущий", "") + HtmlReport.Head("ожидаемый", "");
            header += "</tr>";

            StringBuilder rows = new StringBuilder();
            int n = 0;
            foreach (DataRow r in HtmlReport.Risks(data))
            {
                rows.Append("<tr>").Append(HtmlReport.Cell(++n))
                    .Append(HtmlReport.Cell(HtmlReport.Name(data.Enterprise, r["enterprise_id"], "enterprise_name")))
                    .Append(HtmlReport.Cell(r["source_name"])).Append(HtmlReport.Cell(r["danger_name"]))
                    .Append(HtmlReport.Cell(HtmlReport.Name(data.Frequency, r["frequency_id"], "name")))
                    .Append(HtmlReport.Cell(HtmlReport.Name(data.Frequency, r["new_frequency_id"], "name")));
                foreach (DataRow g in groups)
                {
                    string column = g["column_name"].ToString().Substring(11);
                    rows.Append(HtmlReport.LevelCell(HtmlReport.Level(data, r["frequency_id"], r["damage_" + column + "_id"])))
                        .Append(HtmlReport.LevelCell(HtmlReport.Level(data, r["new_frequency_id"], r["new_damage_" + column + "_id"])));
                }
                List<string> activities = new List<string>();
                foreach (DataRow a in data.Activity.Rows)
                {
                    DataRow link = data.Risk_2_Activity.Rows.Find(new object[] { r["risk_id"], a["activity_id"] });
                    if (link != null)
                        activities.Add(HtmlReport.Encode(a["activity_name"] + " (" +
                            HtmlReport.Name(data.Level_Influence, link["level_influence_id"], "name") + ")"));
                }
                rows.Append("<td>").Append(String.Join("<br>", activities)).Append("</td></tr>\n");
            }
            HtmlReport.Show("Impact", "Оценка воздействия мероприятий", header, rows);
        }
    }
}
