using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;
using Xunit;

namespace DalbeLix.Tests
{
    public class Pages12Tests : ProgramTest
    {
        static string cs { get { return Properties.Settings.Default.RAConnectionString; } }

        /// <summary>A new current project listed in the projects store, so the main window opens with the risk pages.</summary>
        static mainForm OpenMain(Action<RADataSet> fill = null)
        {
            TestUi.NewProject();
            RADataSet data = new RADataSet();
            ProjectTableAdapter projects = new ProjectTableAdapter();
            projects.Fill(data.Project);
            if (data.Project.Rows.Count == 0)
            {
                data.Project.Rows.Add(Guid.NewGuid(), "Проект", DateTime.Now, "none");
                projects.Update(data.Project);
            }
            if (fill != null)
                fill(Read());
            mainForm main = new mainForm();
            main.Show();
            Application.DoEvents();
            return main;
        }

        static EnterpriseTableAdapter E { get { return new EnterpriseTableAdapter { Connection = { ConnectionString = cs } }; } }
        static Risk_SourceTableAdapter S { get { return new Risk_SourceTableAdapter { Connection = { ConnectionString = cs } }; } }
        static DangerTableAdapter D { get { return new DangerTableAdapter { Connection = { ConnectionString = cs } }; } }
        static RiskTableAdapter R { get { return new RiskTableAdapter { Connection = { ConnectionString = cs } }; } }
        static Risk_2_ActivityTableAdapter L { get { return new Risk_2_ActivityTableAdapter { Connection = { ConnectionString = cs } }; } }

        /// <summary>The project's owners, objects, dangers, risks and their links to activities.</summary>
        static RADataSet Read()
        {
            RADataSet data = new RADataSet();
            E.Fill(data.Enterprise);
            S.Fill(data.Risk_Source);
            D.Fill(data.Danger);
            R.Fill(data.Risk);
            L.Fill(data.Risk_2_Activity);
            return data;
        }

        static void Save(RADataSet data)
        {
            E.Update(data.Enterprise);
            S.Update(data.Risk_Source);
            D.Update(data.Danger);
            R.Update(data.Risk);
            L.Update(data.Risk_2_Activity);
        }

        /// <summary>Clicks the page's tool strip item or button with that text.</summary>
        static void Click(Control page, string text)
        {
            ToolStripItem item = All<ToolStrip>(page).SelectMany(s => s.Items.Cast<ToolStripItem>()).FirstOrDefault(i => i.Text == text);
            if (item != null)
                item.PerformClick();
            else
                TestUi.Find<Button>(page, text).PerformClick();
            Application.DoEvents();
        }

        static T[] All<T>(Control root) where T : Control
        {
            return root.Controls.OfType<T>().Concat(root.Controls.Cast<Control>().SelectMany(c => All<T>(c))).ToArray();
        }

        static void EditObject(string name)
        {
            TestUi.WhenShown<enterRiskPage_1_EditForm>(f =>
            {
                f.Controls.Find("objectTB", true)[0].Text = name;
                f.ValidateChildren();
                TestUi.Find<Button>(f, "ОК").PerformClick();
            });
        }

        /// <summary>The values of column in the page's grid that shows it.</summary>
        static string[] Shown(Control page, string column = "source_name")
        {
            Application.DoEvents();
            return All<DataGridView>(page).Single(g => g.Columns.Cast<DataGridViewColumn>().Any(c => c.DataPropertyName == column)).Rows
                .Cast<DataGridViewRow>().Select(r => (string)((DataRowView)r.DataBoundItem)[column]).ToArray();
        }

        [Fact]
        public void Page1AddsEditsAndDeletesAnObjectThroughItsEditForm()
        {
            mainForm main = OpenMain();
            enterRiskPage_1 page = TestUi.Find<enterRiskPage_1>(main);

            EditObject("Насос");
            Click(page, "Добавить");
            DataRow saved = Read().Risk_Source.Rows.Cast<DataRow>().Single();
            Assert.Equal("Насос", saved["source_name"]);
            Assert.Equal("Предприятие", saved["enterprise_name"]);
            Assert.Equal(new[] { "Насос" }, Shown(page));

            EditObject("Насос 2");
            Click(page, "Изменить");
            Assert.Equal(new[] { "Насос 2" }, Shown(page));

            RADataSet data = Read();
            data.Danger.Rows.Add(Guid.NewGuid(), 0, "Пожар");
            data.Risk.Rows.Add(Guid.NewGuid(), saved["risk_source_id"], data.Danger.Rows[0]["danger_id"]);
            Save(data);
            TestUi.AnswerMessageBox("Yes");
            Click(page, "Удалить");
            data = Read();
            Assert.Empty(data.Risk_Source.Rows);
            Assert.Empty(data.Risk.Rows);
            Assert.Empty(Shown(page));
            main.Dispose();
        }

        [Fact]
        public void EditFormRefusesAnEmptyObjectNameOrOwner()
        {
            TestUi.NewProject();
            enterRiskPage_1_EditForm form = new enterRiskPage_1_EditForm();
            form.Show();
            Control owner = form.Controls.Find("ownerTB", true)[0], name = form.Controls.Find("objectTB", true)[0];
            Assert.Equal("Предприятие", owner.Text);
            TestUi.Find<Button>(form, "ОК").PerformClick();
            owner.Text = "";
            name.Text = "Насос";
            TestUi.Find<Button>(form, "ОК").PerformClick();

            Assert.False(form.IsDisposed);
            Assert.Empty(Read().Risk_Source.Rows);
            form.Dispose();
        }

        [Fact]
        public void Page2AddsAndRemovesDangersOfTheChosenObject()
        {
            Guid source = Guid.NewGuid();
            mainForm main = OpenMain(d =>
            {
                d.Risk_Source.Rows.Add(source, 0, d.Enterprise.Rows[0]["enterprise_id"], "Котёл");
                d.Danger.Rows.Add(Guid.NewGuid(), 0, "Пожар");
                d.Danger.Rows.Add(Guid.NewGuid(), 0, "Взрыв");
                d.Danger.Rows.Add(Guid.NewGuid(), 1, "Шум");
                Save(d);
            });
            Click(TestUi.Find<enterRiskPage_1>(main), "Далее >");
            enterRiskPage_2 page = TestUi.Find<enterRiskPage_2>(main);
            Assert.True(page.Visible);

            string[] offered = null;
            TestUi.WhenShown(f => f.Text == "Выбор опасностей", f =>
            {
                CheckedListBox list = TestUi.Find<CheckedListBox>(f);
                offered = list.Items.Cast<string>().ToArray();
                list.SetItemChecked(0, true);
                TestUi.Find<Button>(f, "ОК").PerformClick();
            });
            Click(page, "Добавить опасность");
            Assert.Equal(new[] { "Взрыв", "Пожар" }, offered);
            Assert.Equal(new[] { "Взрыв" }, Shown(page, "danger_name"));
            RADataSet data = Read();
            DataRow risk = data.Risk.Rows.Cast<DataRow>().Single();
            Assert.Equal(source, risk["risk_source_id"]);

            data.Risk_2_Activity.Rows.Add(risk["risk_id"], Guid.NewGuid(), Guid.NewGuid());
            Save(data);
            TestUi.AnswerMessageBox("Yes");
            Click(page, "Удалить опасность");
            data = Read();
            Assert.Empty(data.Risk.Rows);
            Assert.Empty(data.Risk_2_Activity.Rows);
            Assert.Empty(Shown(page, "danger_name"));
            main.Dispose();
        }

        [Fact]
        public void FilterNarrowsTheListsToTheChosenOwnerAndRestoresThem()
        {
            Guid shop = Guid.NewGuid();
            mainForm main = OpenMain(data =>
            {
                object root = data.Enterprise.Rows[0]["enterprise_id"];
                data.Enterprise.Rows.Add(shop, root, "Цех 1");
                data.Risk_Source.Rows.Add(Guid.NewGuid(), 0, root, "Котёл");
                data.Risk_Source.Rows.Add(Guid.NewGuid(), 0, shop, "Пресс");
                Save(data);
            });
            enterRiskPage_1 page = TestUi.Find<enterRiskPage_1>(main);
            TreeView tree = TestUi.Find<TreeView>(TestUi.Find<filterUserControl>(main));
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            Assert.Equal(shop.ToString(), main.idSelectedEnterprise);
            Assert.Equal(new[] { "Котёл", "Пресс" }, Shown(page));

            ToolStripItem apply = ((ToolStrip)main.Controls.Find("toolStrip", true)[0]).Items["applayFilterToolStripButton"];
            apply.PerformClick();
            Assert.Equal(new[] { "Пресс" }, Shown(page));
            apply.PerformClick();
            Assert.Equal(new[] { "Котёл", "Пресс" }, Shown(page));

            Assert.NotNull(TestUi.Find<Label>(new enterpriseSelectedUserControl(shop.ToString()), "Предприятие / Цех 1"));

            // Another project: its tree is shown and the owner of the old one no longer narrows the lists.
            TestUi.NewProject();
            main.showEnterRiskTabs();
            Assert.Empty(tree.Nodes[0].Nodes);
            Assert.Null(main.idSelectedEnterprise);
            main.Dispose();
        }

        [Fact]
        public void InformationPanelShowsTheHintOfThePageShown()
        {
            mainForm main = OpenMain();
            TextBox topic = TestUi.Find<TextBox>(TestUi.Find<helpUserControl>(main));
            Assert.StartsWith("Шаг 1.", topic.Text);
            Click(TestUi.Find<enterRiskPage_1>(main), "Далее >");
            Assert.StartsWith("Шаг 2.", topic.Text);
            Click(TestUi.Find<enterRiskPage_2>(main), "< Назад");
            Assert.StartsWith("Шаг 1.", topic.Text);
            main.Dispose();
        }
    }
}
