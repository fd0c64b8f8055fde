using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix.ReportClasses
{
    /// <summary>
    /// What the reports share: the project's risks as the filter narrows them, table cells, and the
    /// HTML file written into the temp folder and opened with the program the system gives for it.
    /// </summary>
    static class HtmlReport
    {
        /// <summary>The text with the characters HTML gives a meaning escaped.</summary>
        public static string Encode(string text)
        {
            return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        public static string Cell(object value)
        {
            return "<td>" + Encode(Convert.ToString(value)) + "</td>";
        }

        /// <summary>A risk level coloured as the edit forms colour it: 1 green, 2 yellow, 3 red.</summary>
        public static string LevelCell(int level)
        {
            string text = level == 0 ? "" : level.ToString();
            return "<td class=\"level" + text + "\">" + text + "</td>";
        }

        /// <summary>A header cell for each text, all with the same span attribute ("" for none).</summary>
        public static string Head(string span, params string[] texts)
        {
            string cells = "";
            foreach (string text in texts)
                cells += "<th " + span + ">" + Encode(text) + "</th>";
            return cells;
        }

        /// <summary>Reads the risks with the owners, scales and activities they refer to.</summary>
        public static RADataSet LoadRisks()
        {
            RADataSet data = new RADataSet();
            myFunctions.Fill(new EnterpriseTableAdapter(), data.Enterprise);
            myFunctions.Fill(new FrequencyTableAdapter(), data.Frequency);
            myFunctions.Fill(new group_damageTableAdapter(), data.group_damage);
            myFunctions.Fill(new DamageTableAdapter(), data.Damage);
            myFunctions.Fill(new Damage_FrequencyTableAdapter(), data.Damage_Frequency);
            myFunctions.Fill(new RiskTableAdapter(), data.Risk);
            myFunctions.Fill(new ActivityTableAdapter(), data.Activity);
            myFunctions.Fill(new Level_InfluenceTableAdapter(), data.Level_Influence);
            myFunctions.Fill(new Risk_2_ActivityTableAdapter(), data.Risk_2_Activity);
            return data;
        }

        /// <summary>The enabled damage groups of production risks, in their order.</summary>
        public static DataRow[] Groups(RADataSet data)
        {
            return data.group_damage.Select("group_damage_type = 0 AND enable = true", "[order]");
        }

        /// <summary>
        /// The production risks; while the filter is applied (mainForm._filterEnable) only those of
        /// the risk owner chosen in the filter panel.
        /// </summary>
        public static List<DataRow> Risks(RADataSet data)
        {
            mainForm mf = Application.OpenForms["mainForm"] as mainForm;
            object owner = null;
            if (mf != null && mf._filterEnable && !String.IsNullOrEmpty(mf.idSelectedEnterprise))
                owner = new Guid(mf.idSelectedEnterprise);
            List<DataRow> risks = new List<DataRow>();
            foreach (DataRow row in data.Risk.Rows)
                if (Equals(row["risk_source_type"], 0) && (owner == null || owner.Equals(row["enterprise_id"])))
                    risks.Add(row);
            return risks;
        }

        /// <summary>
        /// Writes the table as Name_yyyyMMdd_HHmmss_fff.html (UTF-8) into the temp folder and opens it:
        /// on Windows through the shell, on Linux with xdg-open (Mono's shell execute does not hand a
        /// document to its opener there). When nothing opens it, the error names the file, which is kept.
        /// </summary>
        public static void Show(string name, string title, string header, StringBuilder rows)
        {
            string file = Path.Combine(Path.GetTempPath(), name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".html");
            File.WriteAllText(file, "<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + Encode(title) +
                "</title>\n<style>body{font-family:sans-serif} table{border-collapse:collapse} th,td{border:1px solid #888;padding:3px 6px}" +
                " th{background:#ddd} td[class]{text-align:center} .level1{background:#0a0} .level2{background:#ff0} .level3{background:#f00}</style></head>\n<body><h2>" +
                Encode(title) + "</h2>\n<p>Проект: " + Encode(DalbeLix.Properties.Settings.Default.projectName) +
                ". Дата: " + DateTime.Now.ToShortDateString() + "</p>\n<table>\n" + header + "\n" + rows + "</table></body></html>\n", Encoding.UTF8);
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start(new ProcessStartInfo("xdg-open", "\"" + file + "\"") { UseShellExecute = false });
                else
                    Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                throw new Exception("Отчет сохранен в файл " + file + ", но открыть его не удалось: " + ex.Message, ex);
            }
        }
    }
}
