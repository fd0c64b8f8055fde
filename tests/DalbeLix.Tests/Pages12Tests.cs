/*
 * Exercises the first two risk entry pages, the edit form for a risk object, the owner filter and
 * the information panel, checking both the grids and the rows stored in the project. Read and Save
 * move the Enterprise, Risk_Source, Danger, Risk and Risk_2_Activity tables between a fresh
 * RADataSet and the project through their table adapters. Tests use them to seed rows before a
 * page acts and to check the stored result afterwards. Dialog steps such as EditObject,
 * TestUi.WhenShown and TestUi.AnswerMessageBox are queued before the click that opens the dialog.
 */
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
        /// <summary>The project's owners, objects, dangers, risks and their links to activities.</summary>
        static RADataSet Read()
        {
            RADataSet data = new RADataSet();
            TestUi.Fill(new EnterpriseTableAdapter(), data.Enterprise);
            TestUi.Fill(new Risk_SourceTableAdapter(), data.Risk_Source);
            TestUi.Fill(new DangerTableAdapter(), data.Danger);
            TestUi.Fill(new RiskTableAdapter(), data.Risk);
            TestUi.Fill(new Risk_2_ActivityTableAdapter(), data.Risk_2_Activity);
            return data;
        }

        static void Save(RADataSet data)
        {
            // Tables are saved parents first, so a Risk row added in the same data set is stored
            // after the Danger and Risk_Source rows it refers to.
            TestUi.Save(new EnterpriseTableAdapter(), data.Enterprise);
            TestUi.Save(new Risk_SourceTableAdapter(), data.Risk_Source);
            TestUi.Save(new DangerTableAdapter(), data.Danger);
            TestUi.Save(new RiskTableAdapter(), data.Risk);
            TestUi.Save(new Risk_2_ActivityTableAdapter(), data.Risk_2_Activity);
        }

        static void EditObject(string name)
        {
            // This only queues the handler; the edit form is filled when a later click opens it.
            // ValidateChildren lets the text box's value be taken before OK is pressed.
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
            // DoEvents lets pending grid updates run before the values are read. Single requires
            // exactly one grid on the page with a column bound to column, and each row's value
            // there is cast to string.
            Application.DoEvents();
            return TestUi.All<DataGridView>(page).Single(g => g.Columns.Cast<DataGridViewColumn>().Any(c => c.DataPropertyName == column)).Rows
                .Cast<DataGridViewRow>().Select(r => (string)((DataRowView)r.DataBoundItem)[column]).ToArray();
        }

        [Fact]
        public void Page1AddsEditsAndDeletesAnObjectThroughItsEditForm()
        {
            mainForm main = TestUi.OpenMain();
            enterRiskPage_1 page = TestUi.Find<enterRiskPage_1>(main);

            EditObject("Насос");
            TestUi.Click(page, "Добавить");
            // Single also proves that exactly one object was stored. Its owner is "Предприятие",
            // the owner the edit form fills in by default, as the next test checks.
            DataRow saved = Read().Risk_Source.Rows.Cast<DataRow>().Single();
            Assert.Equal("Насос", saved["source_name"]);
            Assert.Equal("Предприятие", saved["enterprise_name"]);
            Assert.Equal(new[] { "Насос" }, Shown(page));

            EditObject("Насос 2");
            TestUi.Click(page, "Изменить");
            Assert.Equal(new[] { "Насос 2" }, Shown(page));

            RADataSet data = Read();
            // A danger, and a risk tying it to the object, are stored first, so deleting the
            // object must remove that risk too. The confirmation is answered "Yes" before the
            // click that asks for it.
            data.Danger.Rows.Add(Guid.NewGuid(), 0, "Пожар");
            data.Risk.Rows.Add(Guid.NewGuid(), saved["risk_source_id"], data.Danger.Rows[0]["danger_id"]);
            Save(data);
            TestUi.AnswerMessageBox("Yes");
            TestUi.Click(page, "Удалить");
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
            // The first OK has the default owner but no name, and the second has a name but an
            // empty owner. The form must stay open and store nothing in both cases.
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
            mainForm main = TestUi.OpenMain(() =>
            {
                RADataSet d = Read();
                // "Шум" is added with 1 as its second value and the other two dangers with 0. The
                // dialog below is expected to offer only the two with 0, sorted by name, so index
                // 0 is "Взрыв".
                d.Risk_Source.Rows.Add(source, 0, d.Enterprise.Rows[0]["enterprise_id"], "Котёл");
                d.Danger.Rows.Add(Guid.NewGuid(), 0, "Пожар");
                d.Danger.Rows.Add(Guid.NewGuid(), 0, "Взрыв");
                d.Danger.Rows.Add(Guid.NewGuid(), 1, "Шум");
                Save(d);
            });
            TestUi.Click(TestUi.Find<enterRiskPage_1>(main), "Далее >");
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
            TestUi.Click(page, "Добавить опасность");
            Assert.Equal(new[] { "Взрыв", "Пожар" }, offered);
            Assert.Equal(new[] { "Взрыв" }, Shown(page, "danger_name"));
            RADataSet data = Read();
            DataRow risk = data.Risk.Rows.Cast<DataRow>().Single();
            Assert.Equal(source, risk["risk_source_id"]);

            // A link from the risk to an activity is stored, so removing the danger must delete
            // that link along with the risk.
            data.Risk_2_Activity.Rows.Add(risk["risk_id"], Guid.NewGuid(), Guid.NewGuid());
            Save(data);
            TestUi.AnswerMessageBox("Yes");
            TestUi.Click(page, "Удалить опасность");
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
            mainForm main = TestUi.OpenMain(() =>
            {
                RADataSet data = Read();
                object root = data.Enterprise.Rows[0]["enterprise_id"];
                data.Enterprise.Rows.Add(shop, root, "Цех 1");
                data.Risk_Source.Rows.Add(Guid.NewGuid(), 0, root, "Котёл");
                data.Risk_Source.Rows.Add(Guid.NewGuid(), 0, shop, "Пресс");
                Save(data);
            });
            enterRiskPage_1 page = TestUi.Find<enterRiskPage_1>(main);
            TreeView tree = TestUi.Find<TreeView>(TestUi.Find<filterUserControl>(main));
            // The first child of the root node is "Цех 1", so selecting it makes shop the chosen
            // owner. Both objects stay listed until the filter is applied.
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            Assert.Equal(shop.ToString(), main.idSelectedEnterprise);
            Assert.Equal(new[] { "Котёл", "Пресс" }, Shown(page));

            ToolStripItem apply = ((ToolStrip)main.Controls.Find("toolStrip", true)[0]).Items["applyFilterToolStripButton"];
            // The same button turns the filter on and off. The first click leaves only "Пресс",
            // the object of "Цех 1", and the second brings "Котёл" back.
            apply.PerformClick();
            Assert.Equal(new[] { "Пресс" }, Shown(page));
            apply.PerformClick();
            Assert.Equal(new[] { "Котёл", "Пресс" }, Shown(page));

            // The control names the owner by its path from the root, joined with " / ".
            Assert.NotNull(TestUi.Find<Label>(new enterpriseSelectedUserControl(shop.ToString()), "Предприятие / Цех 1"));

            // Another project: its tree is shown and the owner of the old one no longer narrows the lists.
            TestUi.NewProject();
            // The checks come after the tabs are shown again: the new project must leave no child
            // nodes and no chosen owner.
            main.showEnterRiskTabs();
            Assert.Empty(tree.Nodes[0].Nodes);
            Assert.Null(main.idSelectedEnterprise);
            main.Dispose();
        }

        [Fact]
        public void InformationPanelShowsTheHintOfThePageShown()
        {
            mainForm main = TestUi.OpenMain();
            TextBox topic = TestUi.Find<TextBox>(TestUi.Find<helpUserControl>(main));
            // The hint follows the page: "Далее >" moves it to step 2 and "< Назад" back to step
            // 1.
            Assert.StartsWith("Шаг 1.", topic.Text);
            TestUi.Click(TestUi.Find<enterRiskPage_1>(main), "Далее >");
            Assert.StartsWith("Шаг 2.", topic.Text);
            TestUi.Click(TestUi.Find<enterRiskPage_2>(main), "< Назад");
            Assert.StartsWith("Шаг 1.", topic.Text);
            main.Dispose();
        }
    }
}
