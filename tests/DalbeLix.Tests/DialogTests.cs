/*
 * Drives the main form's reference-data dialogs, the risk matrix, the risk-owner tree and the risk
 * edit form's pickers as a user would, then checks the outcome in a reopened dialog or straight in
 * the project database. xUnit makes a new instance for each test, so the constructor stores one
 * project row and shows a fresh main form, and Dispose disposes it. Modal dialogs and message
 * boxes block the click that opens them, so the handler for each (TestUi.WhenShown,
 * TestUi.AnswerMessageBox) is registered before that click, and every act must close its dialog.
 * Sql seeds rows and reads counts with positional '?' parameters.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;
using Xunit;

namespace DalbeLix.Tests
{
    /// <summary>The classifier, scale and risk-owner dialogs, opened from mainForm's menus, and the pickers.</summary>
    public class DialogTests : ProgramTest, IDisposable
    {
        private readonly mainForm main;

        public DialogTests()
        {
            // The project row is written before ShowMain, so it is already in the database when
            // the main form starts.
            Guid id = TestUi.NewProject();
            TestUi.ClearProjects();
            RADataSet data = new RADataSet();
            data.Project.Rows.Add(id, "Проба", DateTime.Now, id.ToString());
            new ProjectTableAdapter().Update(data.Project);
            main = TestUi.ShowMain();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        /// <summary>
        /// Depth-first search through menu items and their drop-downs, comparing text with the
        /// '&amp;' mnemonic markers removed; separators and other non-menu items are skipped, and
        /// null means no match.
        /// </summary>
        private static ToolStripMenuItem Item(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
                if (item.Text.Replace("&", "") == text)
                    return item;
                else if (Item(item.DropDownItems, text) != null)
                    return Item(item.DropDownItems, text);
            return null;
        }

        /// <summary>Clicks the menu item; act runs on the dialog it opens and must close it.</summary>
        private Form Open(string menu, Action<Form> act)
        {
            // PerformClick on an item that opens a modal dialog returns only after the dialog
            // closes, so the handler must be registered first, and an act that leaves the dialog
            // open blocks the test.
            Form dialog = null;
            TestUi.WhenShown(f => f.Modal, f => { dialog = f; act(f); });
            // A menu text that is not found gives null here, and the test fails with a
            // NullReferenceException instead of an assertion.
            Item(main.MainMenuStrip.Items, menu).PerformClick();
            Assert.NotNull(dialog);
            return dialog;
        }

        private static DataGridView Grid(Form f) { return TestUi.Find<DataGridView>(f); }

        private static void Navigate(Form f, string button)
        {
            // First throws when no navigator item has exactly this text.
            TestUi.Find<BindingNavigator>(f).Items.Cast<ToolStripItem>().First(i => i.Text == button).PerformClick();
        }

        private static void Click(Form f, string button) { TestUi.Find<Button>(f, button).PerformClick(); }

        private static bool Shows(Form f, string column, string text)
        {
            // The string is compared with the cell's value object, so a cell holding null or a
            // non-string never matches.
            return Grid(f).Rows.Cast<DataGridViewRow>().Any(r => text.Equals(r.Cells[column].Value));
        }

        /// <summary>Runs SQL on the current project with '?' values; gives the first value it reads.</summary>
        private static object Sql(string sql, params object[] values)
        {
            // The Jet stand-in's connection, reached through an adapter: its type is also in System.Data.
            using (System.Data.Common.DbConnection connection = new DangerTableAdapter().Connection)
            {
                connection.ConnectionString = Properties.Settings.Default.RAConnectionString;
                connection.Open();
                System.Data.Common.DbCommand command = connection.CreateCommand();
                command.CommandText = sql;
                // The parameters are unnamed and added in order, so the n-th value fills the n-th
                // '?'.
                foreach (object value in values)
                {
                    System.Data.Common.DbParameter parameter = command.CreateParameter();
                    parameter.Value = value;
                    command.Parameters.Add(parameter);
                }
                // The tests compare COUNT(*) results with long values such as 5L, so the provider
                // must return them as Int64; INSERT and UPDATE calls ignore the result.
                return command.ExecuteScalar();
            }
        }

        [Theory]
        [InlineData("Опасности", "danger_name")]
        [InlineData("Вид деятельности, тип процесса", "process_name")]
        [InlineData("Тип оборудования", "equipment_name")]
        [InlineData("Источники опасности", "danger_source_name")]
        [InlineData("Типовые мероприятия", "arrangement_name")]
        [InlineData("Частота реализации опасности", "name")]
        [InlineData("Степень воздействия мероприятия", "name")]
        [InlineData("Ущерб жизни и здоровью людей", "description")]
        public void GridDialogSavesAddedRowOnOk(string menu, string column)
        {
            bool shown = false;
            int before = 0, after = 0;
            Open(menu, f =>
            {
                before = Grid(f).Rows.Count;
                Navigate(f, "Добавить");
                // The text goes into the editing control, so after Добавить the new row's cell
                // must already be in edit mode.
                Grid(f).EditingControl.Text = "Новая запись";
                Click(f, "ОК");
            });
            // A second dialog is opened so the check sees what the first one left after ОК, not
            // its own grid.
            Open(menu, f =>
            {
                shown = Shows(f, column, "Новая запись");
                after = Grid(f).Rows.Count;
                Click(f, "Отмена");
            });
            Assert.True(shown);
            Assert.Equal(before + 1, after);
        }

        [Fact]
        public void CancelLeavesTheDataAsItWas()
        {
            Open("Частота реализации опасности", f =>
            {
                // The current row is deleted and row 1 renamed before Отмена; five Frequency rows
                // with no rename must remain.
                Navigate(f, "Удалить");
                Grid(f).Rows[1].Cells["name"].Value = "Изменено";
                Click(f, "Отмена");
            });
            Assert.Equal(5L, Sql("SELECT COUNT(*) FROM Frequency WHERE name <> 'Изменено'"));
        }

        [Fact]
        public void RowWithEmptyNameIsNotSaved()
        {
            bool keptOpen = false;
            Open("Тип оборудования", f =>
            {
                Navigate(f, "Добавить");
                // Queued before ОК so that the modal message box ОК raises does not block the
                // click.
                TestUi.AnswerMessageBox("OK");
                Click(f, "ОК");
                // DialogResult still None after ОК means the dialog did not close; Отмена then
                // closes it.
                keptOpen = f.DialogResult == DialogResult.None;
                Click(f, "Отмена");
            });
            Assert.True(keptOpen);
            // Zero rows holds only if Equipment starts empty, and shows the blank row was not
            // stored.
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM Equipment"));
        }

        [Fact]
        public void DangersKeepTheirTypeAndRowsInUseAreNotDeleted()
        {
            Guid used = Guid.NewGuid();
            Sql("INSERT INTO Danger VALUES (?, 0, 'Используемая')", used);
            Sql("INSERT INTO Danger VALUES (?, 0, 'Свободная')", Guid.NewGuid());
            Sql("INSERT INTO Danger VALUES (?, 1, 'Другого типа')", Guid.NewGuid());
            // This Risk row makes the first danger the one in use; only its danger_id matters
            // here.
            Sql("INSERT INTO Risk (risk_id, risk_source_id, danger_id) VALUES (?, ?, ?)", Guid.NewGuid(), Guid.NewGuid(), used);
            int rows = 0;
            Open("Опасности", f =>
            {
                // Two rows: the dialog shows only the two type 0 dangers, not 'Другого типа'.
                rows = Grid(f).Rows.Count;
                TestUi.AnswerMessageBox("OK");
                Navigate(f, "Удалить");
                // After the first Удалить, answered by the queued message, row 1 becomes current
                // for the second Удалить.
                Grid(f).CurrentCell = Grid(f).Rows[1].Cells[0];
                Navigate(f, "Удалить");
                Navigate(f, "Добавить");
                Grid(f).EditingControl.Text = "Новая";
                Click(f, "ОК");
            });
            Assert.Equal(2, rows);
            // The inner query sorts by name, so the list runs Д, И, Н: 'Свободная' is gone, the
            // used danger stays, the type 1 danger is untouched and the new row got type 0.
            Assert.Equal("Другого типа 1, Используемая 0, Новая 0", Sql("SELECT group_concat(danger_name || ' ' || danger_type, ', ') FROM (SELECT * FROM Danger ORDER BY danger_name)"));
        }

        [Fact]
        public void NewFrequencyJoinsTheRiskMatrixAndADeletedDamageLeavesIt()
        {
            Open("Частота реализации опасности", f =>
            {
                Navigate(f, "Добавить");
                Grid(f).EditingControl.Text = "Новая";
                Click(f, "ОК");
            });
            Open("Ущерб жизни и здоровью людей", f =>
            {
                // Deletes the current damage row; the count below leaves 27, so a new project
                // starts with 28.
                Navigate(f, "Удалить");
                Click(f, "ОК");
            });
            // 6 frequencies by the 27 damages left, the new frequency's pairs at level 1
            Assert.Equal(162L, Sql("SELECT COUNT(*) FROM Damage_Frequency"));
            Assert.Equal(27L, Sql("SELECT COUNT(*) FROM Damage_Frequency m, Frequency f WHERE m.frequency_id = f.frequency_id AND f.name = 'Новая' AND m.risk_level = 1"));
        }

        [Fact]
        public void RiskMatrixSavesALevelFromOneToThree()
        {
            object refused = null, saved = null;
            int rows = 0;
            Open("Матрица риска", f =>
            {
                DataGridView grid = Grid(f);
                rows = grid.Rows.Count;
                grid.Rows[0].Cells[2].Value = 3;
                TestUi.AnswerMessageBox("OK");
                grid.Rows[0].Cells[3].Value = 7;
                // Read right after the refused 7: the cell keeps its earlier value, expected to be
                // 1.
                refused = grid.Rows[0].Cells[3].Value;
                Click(f, "ОК");
            });
            Open("Матрица риска", f =>
            {
                saved = Grid(f).Rows[0].Cells[2].Value;
                Click(f, "Отмена");
            });
            Assert.Equal(16, rows);
            // The boxed cell values meet the int literals through object equality, so they must be
            // Int32; a long or decimal 1 would not match.
            Assert.Equal(1, refused);
            Assert.Equal(3, saved);
        }

        [Fact]
        public void DamageKindsDialogRefreshesTheDamageScaleMenu()
        {
            // The first assert shows that the menu does not follow this table change on its own;
            // the second shows that ОК in 'Виды ущерба' rebuilds it.
            Sql("UPDATE group_damage SET enable = 1 WHERE column_name = 'risk_level_5'");
            Assert.Null(Item(main.MainMenuStrip.Items, "Прочий ущерб"));
            Open("Виды ущерба", f => Click(f, "ОК"));
            Assert.NotNull(Item(main.MainMenuStrip.Items, "Прочий ущерб"));
        }

        [Fact]
        public void RiskOwnersAreAddedRenamedAndDeletedAsATree()
        {
            bool raised = false;
            string child = null;
            EventHandler handler = (s, e) => raised = true;
            // Removed once the dialog has closed, so the handler does not outlive this test.
            myEvents.RefreshEnterpriseList += handler;
            Open("Владельцы риска", f =>
            {
                TreeView tree = TestUi.Find<TreeView>(f);
                ToolStrip tools = TestUi.Find<ToolStrip>(f);
                // Toolbar items are used only by position (0, 1 and 2), so reordering them changes
                // what this test clicks.
                tools.Items[0].PerformClick();
                TestUi.Find<KryptonTextBox>(f).Text = "Цех";
                tools.Items[0].PerformClick();
                tools.Items[1].PerformClick();
                TestUi.Find<KryptonTextBox>(f).Text = "Филиал";
                // Read before the delete: the first node's first child must be 'Цех', and Items[2]
                // with that node selected removes it, as the final query confirms.
                child = tree.Nodes[0].Nodes[0].Text;
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                tools.Items[2].PerformClick();
                Click(f, "ОК");
            });
            myEvents.RefreshEnterpriseList -= handler;
            Assert.True(raised);
            Assert.Equal("Цех", child);
            // ifnull turns a missing parent into an empty string, so each entry ends in a space:
            // both remaining owners have no parent.
            Assert.Equal("Предприятие , Филиал ", Sql("SELECT group_concat(enterprise_name || ' ' || ifnull(parent_id, ''), ', ') FROM (SELECT * FROM Enterprise ORDER BY enterprise_name)"));
        }

        [Fact]
        public void RiskOwnerWithRiskObjectsIsNotDeleted()
        {
            // One Risk_Source row per enterprise, all sharing this id; the asserts expect a single
            // enterprise, so only one row is made.
            Sql("INSERT INTO Risk_Source (risk_source_id, enterprise_id) SELECT ?, enterprise_id FROM Enterprise", Guid.NewGuid());
            int nodes = 0;
            Open("Владельцы риска", f =>
            {
                TestUi.AnswerMessageBox("OK");
                TestUi.Find<ToolStrip>(f).Items[2].PerformClick();
                nodes = TestUi.Find<TreeView>(f).Nodes.Count;
                Click(f, "ОК");
            });
            Assert.Equal(1, nodes);
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM Enterprise"));
        }

        [Theory]
        [InlineData("Process", "processTextBox", "process_id")]
        [InlineData("Equipment", "equipmentTextBox", "equipment_id")]
        public void PickerSetsTheChoiceOrNothing(string table, string textBox, string column)
        {
            Guid id = Guid.NewGuid();
            Sql("INSERT INTO " + table + " VALUES (?, 'Выбираемый')", id);
            using (enterRiskPage_1_EditForm form = new enterRiskPage_1_EditForm())
            {
                form.Show();
                KryptonTextBox box = (KryptonTextBox)form.Controls.Find(textBox, true)[0];
                // The private field is read by reflection: if it is renamed, GetField gives null
                // and GetValue throws a NullReferenceException.
                DataRowView row = (DataRowView)((BindingSource)typeof(enterRiskPage_1_EditForm).GetField("bindingSource",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).Current;
                TestUi.WhenShown(f => f.Modal, f => Click(f, "Отмена"));
                // ButtonSpecs[1] opens the picker, and the click returns only when the picker
                // closes, so a handler is set before each click.
                box.ButtonSpecs[1].PerformClick();
                Assert.Equal(DBNull.Value, row[column]);
                TestUi.WhenShown(f => f.Modal, f => Click(f, "Выбрать"));
                box.ButtonSpecs[1].PerformClick();
                Assert.Equal("Выбираемый", box.Text);
                Assert.Equal(id, row[column]);
            }
        }
    }
}
