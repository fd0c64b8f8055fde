using System;
using System.Text;

namespace DalbeLix.ReportClasses
{
    /// <summary>
    /// The activity plan: the activities of production risks as ProgramActivity reads them, with
    /// their expected influence, dates, cost and the effect Activity computes.
    /// </summary>
    public class ProgramActivityReport
    {
        public void makeProgramActivityReport()
        {
            ProgramActivity activities = new ProgramActivity();
            activities.LoadActivities(null);
            string header = "<tr>" + HtmlReport.Head("", "№", "Мероприятие", "Ожидаемое влияние", "Начало", "Окончание", "Затраты", "Эффективность") + "</tr>";

            StringBuilder rows = new StringBuilder();
            int n = 0;
            foreach (Activity a in activities)
                rows.Append("<tr>").Append(HtmlReport.Cell(++n)).Append(HtmlReport.Cell(a.Activity_Name))
                    .Append(HtmlReport.Cell(a.Coming_Influence_Name)).Append(HtmlReport.Cell(a.Date_Bgn))
                    .Append(HtmlReport.Cell(a.Date_End)).Append(HtmlReport.Cell(a.Price.ToString("N2")))
                    .Append(HtmlReport.Cell(a.Effect)).Append("</tr>\n");
            HtmlReport.Show("ProgramActivity", "План мероприятий", header, rows);
        }
    }
}
