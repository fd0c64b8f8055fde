/*
 * Checks the assessment pages held in the main window's tabs 2, 3 and 4, their edit forms, the
 * colours taken from the risk matrix and the effect of activities on a risk. Scales reads the
 * template's frequency and damage scales, F and D turn a weight into the id of a scale row, and
 * NewRisk stores an object with its risk straight into the project. Each test can then set up a
 * risk before a page reads it and check the stored row afterwards through Saved. Page, Named, Grid
 * and Column reach the page controls and read grid cells as text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;
using DalbeLix.EnterRiskPage_3;
using DalbeLix.EnterRiskPage_31;
using DalbeLix.EnterRiskPage_4;
using Xunit;

namespace DalbeLix.Tests
{
    public class Pages34Tests : ProgramTest
    {
        /// <summary>
        /// Adapters created directly in these tests are pointed at the project through this
        /// connection string.
        /// </summary>
        static string cs { get { return Properties.Settings.Default.RAConnectionString; } }

        /// <summary>The template's scales: frequencies and damages by weight (damages of group risk_level_N).</summary>
        static RADataSet Scales()
        {
            RADataSet data = new RADataSet();
            TestUi.Fill(new FrequencyTableAdapter(), data.Frequency);
            TestUi.Fill(new DamageTableAdapter(), data.Damage);
            TestUi.Fill(new group_damageTableAdapter(), data.group_damage);
            TestUi.Fill(new Damage_FrequencyTableAdapter(), data.Damage_Frequency);
            return data;
        }

        /// <summary>
        /// Select filters the Frequency table by weight; for example, F(s, 5) is the frequency_id
        /// of the row with weight 5. Indexing with [0] throws when no row has that weight.
        /// </summary>
        static object F(RADataSet s, int weight) { return s.Frequency.Select("weight = " + weight)[0]["frequency_id"]; }

        static object D(RADataSet s, int group, int weight)
        {
            // Damage rows are looked up within one group. Group 3 finds the group_damage row named
            // 'risk_level_3', and its id then joins the weight in the Damage filter.
            object g = s.group_damage.Select("column_name = 'risk_level_" + group + "'")[0]["group_damage_id"];
            return s.Damage.Select("group_damage_id = '" + g + "' AND weight = " + weight)[0]["damage_id"];
        }

        /// <summary>
        /// A production risk object of the template's root owner with a risk, assessed at frequency
        /// weight f and damage weight d in the enabled groups 1..4 when f > 0.
        /// </summary>
        static Guid NewRisk(string name, int f = 0, int d = 0)
        {
            RADataSet data = Scales();
            TestUi.Fill(new EnterpriseTableAdapter(), data.Enterprise);
            Guid source = Guid.NewGuid(), risk = Guid.NewGuid();
            data.Risk_Source.Rows.Add(source, 0, data.Enterprise.Rows[0]["enterprise_id"], name);
            // The object is saved before the risk, so the risk's reference to it can be stored.
            TestUi.Save(new Risk_SourceTableAdapter(), data.Risk_Source);
            DataRow r = data.Risk.Rows.Add(risk, source);
            // With f = 0 the risk stays unassessed. With NewRisk("Котельная", 4, 3) the risk gets
            // the frequency of weight 4 and, in each of groups 1 to 4, the damage of weight 3.
            if (f > 0)
            {
                r["frequency_id"] = F(data, f);
                for (int g = 1; g <= 4; g++)
                    r["damage_" + g + "_id"] = D(data, g, d);
            }
            TestUi.Save(new RiskTableAdapter(), data.Risk);
            return risk;
        }

        /// <summary>
        /// The risk is read back through a new adapter, so the values come from the project and not
        /// from a data set the test still holds.
        /// </summary>
        static DataRow Saved(Guid risk) { return new RiskTableAdapter { Connection = { ConnectionString = cs } }.GetDataByRiskId(risk).Rows[0]; }

        static Crownwood.Magic.Controls.TabControl Tabs(mainForm main) { return TestUi.Find<Crownwood.Magic.Controls.TabControl>(main); }

        /// <summary>Switches mainForm's tab control to the page at index (it re-reads on showing).</summary>
        static T Page<T>(mainForm main, int index) where T : Control
        {
            // DoEvents lets the tab change and the page's reload run before the page is looked up
            // inside that tab.
            Tabs(main).SelectedIndex = index;
            Application.DoEvents();
            return TestUi.Find<T>(Tabs(main).TabPages[index]);
        }

        static T Named<T>(Control root, string name) where T : Control { return (T)root.Controls.Find(name, true)[0]; }

        static DataGridView Grid(Control page, int i = 0) { return TestUi.All<DataGridView>(page)[i]; }

        static string[] Column(DataGridView grid, int column)
        {
            // Convert.ToString turns an empty cell, whether null or DBNull, into "", which is how
            // an unassessed value shows.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        /// <summary>Opens the edit form's "Оценка" tab, sets the frequency and every damage by list index, and lets the bindings take them.</summary>
        static void Assess(Form f, int frequency, int damage)
        {
            Named<TabControl>(f, "tabControl1").SelectedIndex = 1;
            // DoEvents lets the combo boxes on the newly selected tab be set up before their
            // indexes are chosen.
            Application.DoEvents();
            Named<ComboBox>(f, "frequencyComboBox").SelectedIndex = frequency;
            // Every control in tlpDamage is treated as a ComboBox, one for each enabled damage
            // group.
            foreach (ComboBox c in Named<Control>(f, "tlpDamage").Controls)
                c.SelectedIndex = damage;
            // ValidateChildren pushes the chosen values into the bindings before OK is pressed.
            f.ValidateChildren();
        }

        [Fact]
        public void Page3AssessmentIsSavedAndListedInMatrixColoursAlsoAfterARestart()
        {
            mainForm main = TestUi.OpenMain();
            Guid risk = NewRisk("Котельная");
            enterRiskPage_3 page = Page<enterRiskPage_3>(main, 2);
            Assert.Equal(new[] { "Котельная" }, Column(Grid(page), 0));
            // Column 2 holds the frequency, which is empty while the risk is unassessed.
            Assert.Equal("", Column(Grid(page), 2)[0]);

            Color[] marks = null;
            TestUi.WhenShown<enterRiskPage_3_EditForm>(f =>
            {
                // List indexes are one below the weights: index 4 stores the frequency of weight 5
                // and index 3 the damage of weight 4, as the asserts after the click show. Every
                // risk mark turns red.
                Assess(f, 4, 3);
                marks = TestUi.All<Panel>(Named<Control>(f, "tlpRisk")).Select(p => p.BackColor).ToArray();
                TestUi.Find<Button>(f, "ОК").PerformClick();
            });
            TestUi.Click(page, "Оценить");
            Assert.Equal(Enumerable.Repeat(Color.Red, 4), marks);
            RADataSet s = Scales();
            Assert.Equal(F(s, 5), Saved(risk)["frequency_id"]);
            Assert.Equal(D(s, 3, 4), Saved(risk)["damage_3_id"]);

            main.Dispose();
            // A fresh window over the same project must show the saved assessment, so the grid's
            // texts and colours come from the stored row.
            main = TestUi.ShowMain();
            DataGridViewRow row = Grid(Page<enterRiskPage_3>(main, 2)).Rows[0];
            Assert.Equal("Почти наверняка", row.Cells[2].Value);
            // Range(3, 4) gives cells 3 to 6, the four enabled damage groups.
            Assert.Equal(new[] { "Катастрофический", "Катастрофический", "Катастрофический", "Катастрофический" },
                Enumerable.Range(3, 4).Select(i => row.Cells[i].Value));
            Assert.All(Enumerable.Range(3, 4), i => Assert.Equal(Color.Red, row.Cells[i].Style.BackColor));

            TestUi.Click(Tabs(main).TabPages[2], "Далее >");
            Assert.Equal(3, Tabs(main).SelectedIndex);
            TestUi.Click(Tabs(main).TabPages[3], "< Назад");
            Assert.Equal(2, Tabs(main).SelectedIndex);
            main.Dispose();
        }

        [Fact]
        public void Page31ListsAssessedRisksMostSignificantFirstAndHonoursTheFilter()
        {
            mainForm main = TestUi.OpenMain();
            // The unassessed risk is left out of the list. "Два красных" is given damage weight 4
            // in groups 1 and 2 and "Один красный" only in group 1, both at frequency weight 3.
            // The list must put them in that order, ahead of "Низкий".
            NewRisk("Не оценён");
            NewRisk("Низкий", 1, 1);
            Guid oneRed = NewRisk("Один красный", 1, 1), twoRed = NewRisk("Два красных", 1, 1);
            RADataSet s = Scales();
            RADataSet data = new RADataSet();
            TestUi.Fill(new RiskTableAdapter(), data.Risk);
            data.Risk.Rows.Find(oneRed)["damage_1_id"] = D(s, 1, 4);
            data.Risk.Rows.Find(oneRed)["frequency_id"] = F(s, 3);
            data.Risk.Rows.Find(twoRed)["damage_1_id"] = D(s, 1, 4);
            data.Risk.Rows.Find(twoRed)["damage_2_id"] = D(s, 2, 4);
            data.Risk.Rows.Find(twoRed)["frequency_id"] = F(s, 3);
            TestUi.Save(new RiskTableAdapter(), data.Risk);

            DataGridView grid = Grid(Page<enterRiskPage_31>(main, 3));
            Assert.Equal(new[] { "Два красных", "Один красный", "Низкий" }, Column(grid, 1));
            Assert.Equal(new[] { "Высокий", "Высокий", "Низкий" }, Column(grid, 0));
            Assert.Equal(Color.Red, grid.Rows[0].Cells[0].Style.BackColor);
            Assert.Equal(Color.Green, grid.Rows[2].Cells[0].Style.BackColor);
            Assert.Equal(Color.Green, grid.Rows[1].Cells[5].Style.BackColor);

            // The filter is switched on directly. The test expects each assignment of
            // idSelectedEnterprise to reread the page: an unknown owner empties the grid, and the
            // root owner of all three risks brings them back.
            main._filterEnable = true;
            main.idSelectedEnterprise = Guid.NewGuid().ToString();
            Assert.Empty(Grid(TestUi.Find<enterRiskPage_31>(main)).Rows);
            main.idSelectedEnterprise = new EnterpriseTableAdapter { Connection = { ConnectionString = cs } }.GetData().Rows[0]["enterprise_id"].ToString();
            Assert.Equal(3, Grid(TestUi.Find<enterRiskPage_31>(main)).Rows.Count);
            main.Dispose();
        }

        [Fact]
        public void Page4ExpectedAssessmentStartsFromTheCurrentOne()
        {
            mainForm main = TestUi.OpenMain();
            Guid risk = NewRisk("Котельная", 4, 3);
            enterRiskPage_4 page = Page<enterRiskPage_4>(main, 4);

            TestUi.WhenShown<enterRiskPage_4_EditForm>(f =>
            {
                Named<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Application.DoEvents();
                // The link label's handler is private, so it is invoked through reflection with a
                // null sender.
                f.GetType().GetMethod("fillFromCurrentLinkLabel_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(f, new object[] { null, EventArgs.Empty });
                TestUi.Find<Button>(f, "ОК").PerformClick();
            });
            TestUi.Click(page, "Оценить");
            DataRow saved = Saved(risk);
            // The expected values equal the current ones for the frequency and groups 1 to 4.
            // new_damage_5_id stays empty, like the current damage of group 5.
            Assert.Equal(saved["frequency_id"], saved["new_frequency_id"]);
            Assert.All(Enumerable.Range(1, 4), g => Assert.Equal(saved["damage_" + g + "_id"], saved["new_damage_" + g + "_id"]));
            Assert.Equal(DBNull.Value, saved["new_damage_5_id"]);
            DataGridViewRow row = Grid(page).Rows[0];
            Assert.Equal(new object[] { "Вероятно", "Значительный" }, new[] { row.Cells[2].Value, row.Cells[3].Value });
            Assert.Equal(Color.Red, row.Cells[3].Style.BackColor);
            main.Dispose();
        }

        [Fact]
        public void Page4AddsChangesAndRemovesActivitiesOfTheSelectedRisk()
        {
            mainForm main = TestUi.OpenMain();
            Guid first = NewRisk("Котельная"), second = NewRisk("Склад");
            enterRiskPage_4 page = Page<enterRiskPage_4>(main, 4);
            DataGridView risks = Grid(page), activities = Grid(page, 1);
            // The first risk is selected, so activities added next belong to it.
            risks.CurrentCell = risks.Rows[0].Cells[0];

            TestUi.WhenShown<activityEditForm>(f =>
            {
                // The fields are reached by position. The second control of the form's single
                // table layout takes the name and the only NumericUpDown takes the price. The
                // second combo box is set to index 2, which shows as "Сильное (3)".
                f.Controls.OfType<TableLayoutPanel>().Single().Controls[1].Text = "Обучение";
                TestUi.All<NumericUpDown>(f).Single().Value = 1500;
                TestUi.All<ComboBox>(f)[1].SelectedIndex = 2;
                TestUi.Find<Button>(f, "ОК").PerformClick();
            });
            TestUi.Click(page, "Добавить");
            Assert.Equal(new[] { "Обучение" }, Column(activities, 0));
            Assert.Equal("Сильное (3)", activities.Rows[0].Cells[5].Value);
            RADataSet data = new RADataSet();
            TestUi.Fill(new ActivityTableAdapter(), data.Activity);
            Assert.Equal(1500m, data.Activity.Rows[0]["price"]);
            Guid activity = (Guid)data.Activity.Rows[0]["activity_id"];

            TestUi.WhenShown<activityEditForm>(f =>
            {
                f.Controls.OfType<TableLayoutPanel>().Single().Controls[1].Text = "Обучение персонала";
                TestUi.Find<Button>(f, "ОК").PerformClick();
            });
            TestUi.Click(page, "Изменить");
            Assert.Equal(new[] { "Обучение персонала" }, Column(activities, 0));

            Risk_2_ActivityTableAdapter links = new Risk_2_ActivityTableAdapter { Connection = { ConnectionString = cs } };
            links.Fill(data.Risk_2_Activity);
            // The activity is also linked to the second risk, so deleting it from the first risk
            // removes only that link and keeps the activity row. Once the second risk deletes it
            // as well, no links or activities remain.
            data.Risk_2_Activity.Rows.Add(second, activity);
            links.Update(data.Risk_2_Activity);
            TestUi.AnswerMessageBox("Yes");
            TestUi.Click(page, "Удалить");
            Assert.Empty(activities.Rows);
            Assert.Equal(new object[] { second }, links.GetDataByActivity_Id(activity).Rows.Cast<DataRow>().Select(r => r["risk_id"]));
            Assert.Equal(1, new ActivityTableAdapter { Connection = { ConnectionString = cs } }.GetData().Rows.Count);

            risks.CurrentCell = risks.Rows[1].Cells[0];
            TestUi.AnswerMessageBox("Yes");
            TestUi.Click(page, "Удалить");
            Assert.Empty(links.GetData().Rows);
            Assert.Empty(new ActivityTableAdapter { Connection = { ConnectionString = cs } }.GetData().Rows);
            main.Dispose();
        }

        [Fact]
        public void LevelColoursFollowTheMatrixAndADisabledDamageGroupHasNoRow()
        {
            TestUi.NewProject();
            Guid risk = NewRisk("Котельная");
            RADataSet s = Scales();
            // Damage_Frequency has a two-part key of frequency and damage. The cell for frequency
            // weight 1 and group 2 damage weight 1 is raised to level 2.
            s.Damage_Frequency.Rows.Find(new[] { F(s, 1), D(s, 2, 1) })["risk_level"] = 2;
            TestUi.Save(new Damage_FrequencyTableAdapter(), s.Damage_Frequency);

            using (enterRiskPage_3_EditForm f = new enterRiskPage_3_EditForm(risk.ToString(), 0, 1))
            {
                f.Show();
                // Index 0 picks weight 1 everywhere, so only group 2 hits the raised cell: its
                // mark turns yellow and the others stay green.
                Assess(f, 0, 0);
                Control marks = Named<Control>(f, "tlpRisk");
                Assert.Equal(new[] { "Panel_1", "Panel_2", "Panel_3", "Panel_4" }, TestUi.All<Panel>(marks).Select(p => p.Name));
                Assert.Equal(new[] { Color.Green, Color.Yellow, Color.Green, Color.Green }, TestUi.All<Panel>(marks).Select(p => p.BackColor));
            }
            enterRiskPage_3 page = new enterRiskPage_3();
            page.refreshData();
            Assert.DoesNotContain("Прочий ущерб", Grid(page).Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));

            // Enabling risk_level_5 adds the "Прочий ущерб" column on the next refreshData, and a
            // fifth damage combo box to a newly built edit form.
            s.group_damage.Select("column_name = 'risk_level_5'")[0]["enable"] = true;
            TestUi.Save(new group_damageTableAdapter(), s.group_damage);
            page.refreshData();
            Assert.Contains("Прочий ущерб", Grid(page).Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            using (enterRiskPage_3_EditForm f = new enterRiskPage_3_EditForm(risk.ToString(), 0, 1))
                Assert.Equal(5, Named<Control>(f, "tlpDamage").Controls.Count);
            page.Dispose();
        }

        [Fact]
        public void ActivityEffectSharesTheRiskChangeByDegreeOfInfluenceOverEnabledGroups()
        {
            TestUi.NewProject();
            Guid risk = NewRisk("Котельная", 4, 3);
            RADataSet s = Scales();
            RADataSet data = new RADataSet();
            TestUi.Fill(new RiskTableAdapter(), data.Risk);
            DataRow r = data.Risk.Rows[0];
            r["new_frequency_id"] = F(s, 2);
            for (int g = 1; g <= 4; g++)
                r["new_damage_" + g + "_id"] = D(s, g, 1);
            r["damage_5_id"] = D(s, 5, 1);
            r["new_damage_5_id"] = D(s, 5, 4);
            TestUi.Save(new RiskTableAdapter(), data.Risk);
            TestUi.Fill(new Level_InfluenceTableAdapter(), data.Level_Influence);
            Guid weak = Guid.NewGuid(), medium = Guid.NewGuid();
            data.Activity.Rows.Add(weak, "Слабое");
            data.Activity.Rows.Add(medium, "Среднее");
            TestUi.Save(new ActivityTableAdapter(), data.Activity);
            data.Risk_2_Activity.Rows.Add(risk, weak, data.Level_Influence.Select("weight = 1")[0]["level_influence_id"]);
            data.Risk_2_Activity.Rows.Add(risk, medium, data.Level_Influence.Select("weight = 2")[0]["level_influence_id"]);
            TestUi.Save(new Risk_2_ActivityTableAdapter(), data.Risk_2_Activity);

            // (2 - 4) + 4 * (1 - 3) = -10 shared 1 : 2 between the two activities; group 5 is disabled.
            Assert.Equal(-3.3m, decimal.Parse(new Activity(weak, "Слабое", "", "", "", "").Effect));
            Assert.Equal(-6.7m, decimal.Parse(new Activity(medium, "Среднее", "", "", "", "").Effect));
        }
    }
}
