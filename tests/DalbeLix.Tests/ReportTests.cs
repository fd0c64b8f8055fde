/*
 * Checks the three reports of the menu "Отчеты" (risk register, activity plan, impact report)
 * against a small project of known rows. The static constructor puts a script named xdg-open first
 * in PATH. It appends each path it is given to a list file, and RunReport waits for a new line
 * there and parses the HTML file it names into rows. MakeProject copies the template and looks up
 * reference ids by weight or name. It stores the rows through the table adapters and returns an
 * unshown main window. One test breaks PATH to check the message shown when the report cannot be
 * opened.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;
using Xunit;

namespace DalbeLix.Tests
{
    public class ReportTests : ProgramTest
    {
        /// <summary>
        /// Shared by every test in the class; each report opened adds one line, and RunReport
        /// counts the lines before a click to spot the new one.
        /// </summary>
        private static readonly string Opened;
        /// <summary>
        /// Set by MakeProject; shop1 is the owner the filter test picks.
        /// </summary>
        private Guid project, shop1;

        /// <summary>
        /// The reports are opened with the xdg-open found first in PATH; a script put there writes
        /// down each file it is asked to open, so no browser starts.
        /// </summary>
        static ReportTests()
        {
            // A directory with a fresh guid name, so the list file starts empty on each run.
            string dir = Path.Combine(Path.GetTempPath(), "reports-open-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            Opened = Path.Combine(dir, "opened.txt");
            // The script appends its first argument to the list file, whose path is written into
            // the script in single quotes.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + Opened + "'\n");
            // chmod makes the script runnable, and WaitForExit ensures it is runnable before any
            // report is opened.
            Process.Start(new ProcessStartInfo("chmod", "+x " + Path.Combine(dir, "xdg-open")) { UseShellExecute = false }).WaitForExit();
            // Putting the script's directory first, with a Unix ':' separator, makes it found
            // before any other xdg-open.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// values alternate column name and value, so ("enterprise_id", shop1, "enterprise_name",
        /// "Цех №1") sets two columns. Columns not named keep their defaults, and an odd count
        /// throws at values[i + 1].
        /// </summary>
        private static DataRow Add(DataTable table, params object[] values)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < values.Length; i += 2)
                row[(string)values[i]] = values[i + 1];
            table.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Two production risks of two owners (and one occupational risk that no report holds):
        /// A 'Вероятно' (4) → 'Маловероятно' (2), life damage 3 → 1; B 'Почти наверняка' (5) →
        /// 'Возможно' (3), environment damage 4 → 2. Activity X acts on A strongly (3), Y on A
        /// weakly (1) and on B medium (2).
        /// </summary>
        private mainForm MakeProject()
        {
            // NewProject points Settings.Default at a fresh template copy; TestUi.Fill and Save
            // below use that connection string.
            project = TestUi.NewProject();
            RADataSet data = new RADataSet();
            TestUi.Fill(new FrequencyTableAdapter(), data.Frequency);
            // freq(4) is the id of the frequency whose weight is 4; [0] throws when no row has
            // that weight.
            Func<int, object> freq = w => data.Frequency.Select("weight = " + w)[0]["frequency_id"];
            TestUi.Fill(new group_damageTableAdapter(), data.group_damage);
            TestUi.Fill(new DamageTableAdapter(), data.Damage);
            // damage(1, 3) is the damage of weight 3 in the group whose column_name is
            // risk_level_1.
            Func<int, int, object> damage = (g, w) => data.Damage.Rows.Cast<DataRow>().First(d => (int)d["weight"] == w &&
                d["group_damage_id"].Equals(data.group_damage.Select("column_name = 'risk_level_" + g + "'")[0]["group_damage_id"]))["damage_id"];
            TestUi.Fill(new Level_InfluenceTableAdapter(), data.Level_Influence);
            Func<string, object> level = n => data.Level_Influence.Select("name = '" + n + "'")[0]["level_influence_id"];
            TestUi.Fill(new Coming_InfluenceTableAdapter(), data.Coming_Influence);

            shop1 = Guid.NewGuid();
            Guid shop2 = Guid.NewGuid(), process = Guid.NewGuid(), equipment = Guid.NewGuid(), danger1 = Guid.NewGuid(), danger2 = Guid.NewGuid();
            Guid s1 = Guid.NewGuid(), s2 = Guid.NewGuid(), s3 = Guid.NewGuid(), a = Guid.NewGuid(), b = Guid.NewGuid(), x = Guid.NewGuid(), y = Guid.NewGuid();
            Add(data.Enterprise, "enterprise_id", shop1, "enterprise_name", "Цех №1");
            // The <, > and & in this name must come out escaped in the HTML rows.
            Add(data.Enterprise, "enterprise_id", shop2, "enterprise_name", "Цех <2> & склад");
            Add(data.Process, "process_id", process, "process_name", "Сварка");
            Add(data.Equipment, "equipment_id", equipment, "equipment_name", "Кран");
            Add(data.Danger, "danger_id", danger1, "danger_type", 0, "danger_name", "Падение груза");
            Add(data.Danger, "danger_id", danger2, "danger_type", 0, "danger_name", "Пожар");
            Add(data.Risk_Source, "risk_source_id", s1, "risk_source_type", 0, "enterprise_id", shop1, "source_name", "Участок сборки",
                "process_id", process, "equipment_id", equipment);
            Add(data.Risk_Source, "risk_source_id", s2, "risk_source_type", 0, "enterprise_id", shop2, "source_name", "Склад ГСМ");
            // Source type 1; the risk on it (the third risk) is the one no report holds.
            Add(data.Risk_Source, "risk_source_id", s3, "risk_source_type", 1, "enterprise_id", shop1, "source_name", "Рабочее место");
            Add(data.Risk, "risk_id", a, "risk_source_id", s1, "danger_id", danger1, "frequency_id", freq(4), "new_frequency_id", freq(2),
                "damage_1_id", damage(1, 3), "new_damage_1_id", damage(1, 1));
            Add(data.Risk, "risk_id", b, "risk_source_id", s2, "danger_id", danger2, "frequency_id", freq(5), "new_frequency_id", freq(3),
                "damage_2_id", damage(2, 4), "new_damage_2_id", damage(2, 2));
            Add(data.Risk, "risk_id", Guid.NewGuid(), "risk_source_id", s3, "danger_id", danger1, "frequency_id", freq(5));
            Add(data.Activity, "activity_id", x, "activity_name", "Обучение персонала", "date_bgn", new DateTime(2024, 1, 10),
                "date_end", new DateTime(2024, 3, 31), "price", 1500m, "coming_influence_id", data.Coming_Influence.Rows[0]["coming_influence_id"]);
            // No dates and no coming influence, which leaves those cells empty in the plan.
            Add(data.Activity, "activity_id", y, "activity_name", "Ремонт крана", "price", 25000.5m);
            Add(data.Risk_2_Activity, "risk_id", a, "activity_id", x, "level_influence_id", level("Сильное"));
            Add(data.Risk_2_Activity, "risk_id", a, "activity_id", y, "level_influence_id", level("Слабое"));
            Add(data.Risk_2_Activity, "risk_id", b, "activity_id", y, "level_influence_id", level("Среднее"));
            // Written in the order the rows refer to one another: owners, processes, equipment and
            // dangers before sources, sources before risks, and risks and activities before the
            // links between them.
            TestUi.Save(new EnterpriseTableAdapter(), data.Enterprise);
            TestUi.Save(new ProcessTableAdapter(), data.Process);
            TestUi.Save(new EquipmentTableAdapter(), data.Equipment);
            TestUi.Save(new DangerTableAdapter(), data.Danger);
            TestUi.Save(new Risk_SourceTableAdapter(), data.Risk_Source);
            TestUi.Save(new RiskTableAdapter(), data.Risk);
            TestUi.Save(new ActivityTableAdapter(), data.Activity);
            TestUi.Save(new Risk_2_ActivityTableAdapter(), data.Risk_2_Activity);
            // Not shown; the filter test shows it itself.
            return new mainForm();
        }

        private static void Click(mainForm main, string command)
        {
            // The menu text carries a mnemonic '&', while command items are compared with '&'
            // removed.
            ToolStripMenuItem reports = TestUi.Find<MenuStrip>(main).Items.Cast<ToolStripMenuItem>().First(i => i.Text == "&Отчеты");
            reports.DropDownItems.Cast<ToolStripItem>().First(i => i.Text.Replace("&", "") == command).PerformClick();
        }

        /// <summary>The table rows of a report file, with the cells joined by '|'.</summary>
        private static string[] Rows(string file)
        {
            // Also checks that the file declares UTF-8.
            string html = File.ReadAllText(file);
            Assert.Contains("<meta charset=\"utf-8\">", html);
            // Rows with no <td> (header rows) are dropped. '.' does not match a newline here, so
            // each row and cell must be on one line to be found.
            return Regex.Matches(html, "<tr>(.*?)</tr>").Cast<Match>().Where(m => m.Value.Contains("<td"))
                .Select(m => string.Join("|", Regex.Matches(m.Value, "<td[^>]*>(.*?)</td>").Cast<Match>().Select(c => c.Groups[1].Value)))
                .ToArray();
        }

        /// <summary>Runs a command of the menu "Отчеты" and returns the rows of the file it opened.</summary>
        private static string[] RunReport(mainForm main, string command)
        {
            // Polls up to 100 times 50 ms, about five seconds, for a new line; the last line names
            // the report just opened.
            int before = File.Exists(Opened) ? File.ReadAllLines(Opened).Length : 0;
            Click(main, command);
            for (int i = 0; i < 100 && (!File.Exists(Opened) || File.ReadAllLines(Opened).Length == before); i++)
                Thread.Sleep(50);
            return Rows(File.ReadAllLines(Opened).Last());
        }

        [Fact]
        public void RiskRegisterHoldsEachProductionRiskWithDamagesAndLevels()
        {
            mainForm main = MakeProject();
            // Only production risks appear, numbered in this order; an empty process or equipment
            // gives an empty cell.
            Assert.Equal(new[] {
                "1|Цех &lt;2&gt; &amp; склад|Склад ГСМ|||Пожар|Почти наверняка|||Катастрофический|3||||",
                "2|Цех №1|Участок сборки|Сварка|Кран|Падение груза|Вероятно|Значительный|3||||||" },
                RunReport(main, "Реестр рисков"));
            main.Dispose();
        }

        [Fact]
        public void ActivityPlanHoldsActivitiesWithCostAndEffect()
        {
            mainForm main = MakeProject();
            // A: (2 - 4) + (1 - 3) = -4 shared 3:1 between X and Y; B: (3 - 5) + (2 - 4) = -4, all Y's.
            Assert.Equal(new[] {
                "1|Обучение персонала|Снижение ущерба|" + new DateTime(2024, 1, 10).ToShortDateString() + "|" +
                    new DateTime(2024, 3, 31).ToShortDateString() + "|" + 1500m.ToString("N2") + "|-3",
                "2|Ремонт крана||||" + 25000.5m.ToString("N2") + "|-5" },
                RunReport(main, "План мероприятий"));
            main.Dispose();

            // The list the plan reads keeps the stored ids; a grid bound to it offers no new row
            // and follows a sort.
            ProgramActivity activities = new ProgramActivity();
            // 2 grid rows for 2 activities means no placeholder row for a new entry.
            activities.LoadActivities(null);
            RADataSet data = new RADataSet();
            TestUi.Fill(new ActivityTableAdapter(), data.Activity);
            Assert.Equal(data.Activity.Select("", "activity_name").Select(r => r["activity_id"]), activities.Cast<Activity>().Select(a => (object)a.Activity_Id));
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView { DataSource = activities };
                form.Controls.Add(grid);
                form.Show();
                Assert.Equal(2, grid.Rows.Count);
                ListChangedType? changed = null;
                activities.ListChanged += (s, e) => changed = e.ListChangedType;
                // Descending by name puts "Ремонт крана" first, since 'Р' sorts after 'О', and the
                // sort must signal Reset for the grid to redraw.
                activities.ApplySort(TypeDescriptor.GetProperties(typeof(Activity))["Activity_Name"], ListSortDirection.Descending);
                Assert.Equal(ListChangedType.Reset, changed);
                Assert.Equal("Ремонт крана", grid.Rows[0].Cells[0].Value);
            }
        }

        [Fact]
        public void ImpactReportSetsCurrentLevelsAgainstExpectedOnesWithActivities()
        {
            mainForm main = MakeProject();
            // The activities acting on a risk are listed in one cell as "name (level)", joined by
            // <br>.
            Assert.Equal(new[] {
                "1|Цех &lt;2&gt; &amp; склад|Склад ГСМ|Пожар|Почти наверняка|Возможно|||3|2|||||Ремонт крана (Среднее)",
                "2|Цех №1|Участок сборки|Падение груза|Вероятно|Маловероятно|3|1|||||||Обучение персонала (Сильное)<br>Ремонт крана (Слабое)" },
                RunReport(main, "Оценка воздействия"));
            main.Dispose();
        }

        [Fact]
        public void WithTheFilterAppliedRegisterAndImpactHoldOnlyTheChosenOwnersRisks()
        {
            mainForm main = MakeProject();
            RADataSet store = new RADataSet();
            // The project is listed in the store under its own guid file before the window is
            // shown.
            store.Project.Rows.Add(project, "Отчеты", DateTime.Now, project + ".prj");
            new ProjectTableAdapter().Update(store.Project);
            main.Show();
            // With the filter on and shop1 chosen, only risk A remains and is numbered 1; Single
            // fails on any other row count.
            main._filterEnable = true;
            main.idSelectedEnterprise = shop1.ToString();
            Assert.StartsWith("1|Цех №1|Участок сборки|", RunReport(main, "Реестр рисков").Single());
            Assert.StartsWith("1|Цех №1|Участок сборки|", RunReport(main, "Оценка воздействия").Single());
            main.Dispose();
        }

        /// <summary>
        /// PATH is pointed at a directory that does not exist, so xdg-open is not found and the
        /// program shows an error instead.
        /// </summary>
        [Fact]
        public void WithNothingToOpenTheReportTheErrorShownNamesTheKeptFile()
        {
            mainForm main = MakeProject();
            string path = Environment.GetEnvironmentVariable("PATH"), message = null;
            TestUi.WhenShown(f => f.GetType().Name.Contains("MessageBox"), f =>
            {
                // msgbox_text is a private field of the message box form, read through reflection
                // before OK closes it.
                message = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                TestUi.Find<Button>(f, "OK").PerformClick();
            });
            // Armed before the click because the box is modal; PATH is restored in finally so
            // later tests find the script again.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            try
            {
                Click(main, "Реестр рисков");
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
            // The path is taken from the message; the file holding the two register rows shows the
            // report was written even though it could not be opened.
            Assert.Equal(2, Rows(Regex.Match(message, @"Отчет сохранен в файл (\S+\.html), но открыть его не удалось").Groups[1].Value).Length);
            main.Dispose();
        }
    }
}
