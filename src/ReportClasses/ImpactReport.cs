/*
 * Builds an HTML table of production risks, loading the risk data once and showing the result
 * through HtmlReport.Show. Each row holds the risk's current and expected frequency, the current
 * and expected matrix level for each damage group, and the linked activities with their degree of
 * influence. The damage groups drive both the header columns and each row's level cells, so both
 * loops must walk the same groups in the same order. The rows are numbered from 1 as they are
 * written.
 */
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
            // The header has two rows. Single columns get rowspan 2, while frequency and each
            // damage group get colspan 2, and their "current / expected" subheadings go in the
            // second row.
            string header = "<tr>" + HtmlReport.Head("rowspan=\"2\"", "№", "Владелец риска", "Объект", "Опасность") +
                HtmlReport.Head("colspan=\"2\"", "Частота");
            foreach (DataRow g in groups)
                header += HtmlReport.Head("colspan=\"2\"", "Уровень риска: " + g["name"]);
            // The second row begins with the frequency pair because every rowspan cell of the
            // first row already covers its own position.
            header += HtmlReport.Head("rowspan=\"2\"", "Мероприятия") + "</tr><tr>" + HtmlReport.Head("", "текущая", "ожидаемая");
            foreach (DataRow g in groups)
                header += HtmlReport.Head("", "текущий", "ожидаемый");
            header += "</tr>";

            StringBuilder rows = new StringBuilder();
            // n counts the printed rows; it is not taken from any key, so the numbering restarts
            // at 1 on every run.
            int n = 0;
            foreach (DataRow r in HtmlReport.Risks(data))
            {
                rows.Append("<tr>").Append(HtmlReport.Cell(++n))
                    .Append(HtmlReport.Cell(myFunctions.Lookup(data.Enterprise, r["enterprise_id"], "enterprise_name")))
                    .Append(HtmlReport.Cell(r["source_name"])).Append(HtmlReport.Cell(r["danger_name"]))
                    .Append(HtmlReport.Cell(myFunctions.Lookup(data.Frequency, r["frequency_id"], "name")))
                    .Append(HtmlReport.Cell(myFunctions.Lookup(data.Frequency, r["new_frequency_id"], "name")));
                foreach (DataRow g in groups)
                {
                    // The expected damage is read from the same column name with the "new_"
                    // prefix, so each group's two level cells pair old with old and new with new.
                    string column = myFunctions.DamageColumn(g);
                    rows.Append(HtmlReport.LevelCell(myFunctions.RiskLevel(data, r["frequency_id"], r[column])))
                        .Append(HtmlReport.LevelCell(myFunctions.RiskLevel(data, r["new_frequency_id"], r["new_" + column])));
                }
                List<string> activities = new List<string>();
                // Every activity is tried against the link table by the composite key (risk_id,
                // activity_id), so Rows.Find needs that table's primary key to be those two
                // columns in that order. Each risk costs one lookup per activity.
                foreach (DataRow a in data.Activity.Rows)
                {
                    DataRow link = data.Risk_2_Activity.Rows.Find(new object[] { r["risk_id"], a["activity_id"] });
                    if (link != null)
                        activities.Add(HtmlReport.Encode(a["activity_name"] + " (" +
                            myFunctions.Lookup(data.Level_Influence, link["level_influence_id"], "name") + ")"));
                }
                // A risk with no linked activity still gets an empty cell, which keeps the column
                // count equal to the header's.
                rows.Append("<td>").Append(String.Join("<br>", activities)).Append("</td></tr>\n");
            }
            HtmlReport.Show("Impact", "Оценка воздействия мероприятий", header, rows);
        }
    }
}
