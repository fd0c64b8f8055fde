/*
 * Exercises the project-management dialog and the start-up dialog: creating, opening, renaming,
 * deleting, exporting and importing projects, and what happens when a needed file is missing.
 * ConfigTest copies the bytes of the program config, the user config and the manager config before
 * each test, then empties the projects store and clears the current project. Dispose closes every
 * open form and puts those files back. A modal dialog blocks the click that opens it, so each test
 * first arms a timer-driven answer through TestUi.WhenShown and only then clicks. Projects are
 * made by copying the template and adding a row through ProjectTableAdapter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;
using Xunit;

namespace DalbeLix.Tests
{
    /// <summary>
    /// Tests that change the program's config, the user's saved settings or the docking layout put
    /// them back afterwards; each starts with an empty projects store and no current project.
    /// </summary>
    public abstract class ConfigTest : ProgramTest, IDisposable
    {
        /// <summary>
        /// Application.StartupPath, which ProgramTest points at the copied program, so this is the
        /// program's own config, not the test host's.
        /// </summary>
        protected static string Config { get { return Path.Combine(TestUi.Dir, "DalbeLix.exe.config"); } }
        /// <summary>
        /// File path to the bytes it held when the test began, or null when it did not exist;
        /// Dispose deletes the null ones, so files a test created do not leak into the next test.
        /// </summary>
        readonly Dictionary<string, byte[]> saved = new Dictionary<string, byte[]>();

        protected ConfigTest()
        {
            // Snapshot first, then delete: the deletes below would otherwise lose the originals.
            // Config itself is kept, because SetCurrent loads and edits it.
            foreach (string file in new[] { Config, Properties.ExeConfigSettingsProvider.UserConfigPath, Properties.Settings.Default.managerConfigFileName })
                saved[file] = File.Exists(file) ? File.ReadAllBytes(file) : null;
            // Deleting the user and manager config starts each test from the defaults; File.Delete
            // does nothing when the file is absent.
            File.Delete(Properties.ExeConfigSettingsProvider.UserConfigPath);
            File.Delete(Properties.Settings.Default.managerConfigFileName);
            TestUi.ClearProjects();
            // An empty connection string and name mean no project is open when the test starts.
            SetCurrent(null, "");
        }

        public void Dispose()
        {
            // ToList takes a copy first, since disposing a form removes it from OpenForms while
            // the loop walks it.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            foreach (KeyValuePair<string, byte[]> file in saved)
                if (file.Value == null)
                    File.Delete(file.Key);
                else
                    File.WriteAllBytes(file.Key, file.Value);
            // Settings.Default still holds the test's values in memory; reloading makes the next
            // test read the restored files.
            Properties.Settings.Default.Reload();
        }

        /// <summary>Writes the current project into the config, as opening it does, and reloads.</summary>
        protected static void SetCurrent(Guid? id, string name)
        {
            // Each SelectSingleNode expects its entry in the config; a missing entry gives null
            // and a NullReferenceException on .Value or .InnerText.
            XmlDocument doc = new XmlDocument();
            doc.Load(Config);
            // The same string goes into both the connectionStrings entry and the user setting, so
            // whichever one the program reads, it finds the same file; null gives "" in both.
            string cs = id == null ? "" : TestUi.ConnectionString(id.Value);
            doc.SelectSingleNode("//connectionStrings/add[@name='DalbeLix.Properties.Settings.RAConnectionString']/@connectionString").Value = cs;
            doc.SelectSingleNode("//userSettings//setting[@name='RAConnectionString']/value").InnerText = cs;
            doc.SelectSingleNode("//userSettings//setting[@name='projectName']/value").InnerText = name;
            doc.Save(Config);
            // Without a reload, Settings.Default would keep the values it read earlier.
            Properties.Settings.Default.Reload();
        }

        protected static string DataFile(Guid id)
        {
            // Same place as the Data Source in TestUi.ConnectionString, so a project's row, its
            // file and its connection string all agree on the guid.
            return Path.Combine(TestUi.Dir, "Data", id + ".prj");
        }

        /// <summary>A project made from the template and listed in the projects store.</summary>
        protected static Guid AddProject(string name)
        {
            Guid id = Guid.NewGuid();
            // Throws if the template is missing or the guid file already exists.
            File.Copy(Path.Combine(TestUi.Dir, "Templates", "template.prj"), DataFile(id));
            RADataSet data = new RADataSet();
            ProjectTableAdapter adapter = new ProjectTableAdapter();
            // Loading the existing rows first means Update sees them as unchanged and inserts only
            // the new row; the fourth value is the guid as text.
            adapter.Fill(data.Project);
            data.Project.Rows.Add(id, name, DateTime.Now, id.ToString());
            adapter.Update(data.Project);
            return id;
        }

        protected static string[] StoredNames()
        {
            RADataSet data = new RADataSet();
            new ProjectTableAdapter().Fill(data.Project);
            // Sorted, so assertions do not depend on the order the store returns rows in.
            return data.Project.Select().Select(r => (string)r["project_name"]).OrderBy(n => n).ToArray();
        }

        /// <summary>Answers the next message boxes in turn with the buttons given; returns their captions.</summary>
        protected static List<string> AnswerMessageBoxes(params string[] buttons)
        {
            // Captions fill in later, as each box appears; the caller reads the list only after
            // the click that shows the boxes has returned.
            List<string> captions = new List<string>();
            // Declared null first so the lambda can call itself: after clicking buttons[i] it arms
            // the next wait, so ("Yes", "OK") answers a confirmation and then the box that follows
            // it.
            Action<int> next = null;
            next = i => TestUi.WhenShown(f => f.GetType().Name.Contains("MessageBox"), f =>
            {
                captions.Add(f.Text);
                // Find returns null when no button has that text, and the click then throws inside
                // the timer tick.
                TestUi.Find<Button>(f, buttons[i]).PerformClick();
                if (i + 1 < buttons.Length)
                    next(i + 1);
            });
            next(0);
            return captions;
        }

        protected static void Click(Control form, string button)
        {
            TestUi.Find<Button>(form, button).PerformClick();
        }

        /// <summary>When the dialog shows, fills its name (and file) boxes and presses OK.</summary>
        protected static void WhenAsked<T>(string text, string fileName = null) where T : Form
        {
            // Only the dialog's direct TextBox children are taken, in control order: the first is
            // the name, the second the file name when one is given.
            TestUi.WhenShown<T>(d =>
            {
                TextBox[] boxes = d.Controls.OfType<TextBox>().ToArray();
                boxes[0].Text = text;
                if (fileName != null)
                    boxes[1].Text = fileName;
                Click(d, "ОК");
            });
        }

        protected static ListView List(projectMainForm form)
        {
            // The first ListView found under the form, searched depth-first.
            return TestUi.Find<ListView>(form);
        }

        protected static ListViewItem Select(projectMainForm form, string name)
        {
            // First throws when no item has that text, so a missing project fails here.
            ListViewItem item = List(form).Items.Cast<ListViewItem>().First(i => i.Text == name);
            item.Selected = true;
            return item;
        }

        protected static projectMainForm ShowProjects()
        {
            projectMainForm form = new projectMainForm();
            form.Show();
            // DoEvents lets the work queued by Show run before the test goes on.
            Application.DoEvents();
            return form;
        }
    }

    public class ProjectTests : ConfigTest
    {
        /// <summary>
        /// Inside the name dialog, OK with the box empty must bring up exactly one message box and
        /// leave the dialog open; a second answer is then armed for the same dialog.
        /// </summary>
        [Fact]
        public void CreateRefusesAnEmptyNameThenCopiesTheTemplateAndShowsTheProjectSelected()
        {
            AddProject("Первый");
            projectMainForm form = ShowProjects();
            bool refused = false;
            TestUi.WhenShown<inputTextForm>(d =>
            {
                List<string> boxes = AnswerMessageBoxes("OK");
                Click(d, "ОК");
                refused = boxes.Count == 1 && d.Visible;
                // "  Цех 1 " is stored as "Цех 1", so the name is trimmed before it is saved.
                WhenAsked<inputTextForm>("  Цех 1 ");
            });
            // Returns only once the dialog has closed, so the assertions below see its result.
            Click(form, "Создать");

            Assert.True(refused);
            Assert.Equal(new[] { "Первый", "Цех 1" }, StoredNames());
            ListViewItem item = List(form).SelectedItems[0];
            Assert.Equal("Цех 1", item.Text);
            // The item's Tag holds the project guid as text, which leads back to its data file.
            Assert.True(File.Exists(DataFile(new Guid((string)item.Tag))));
        }

        /// <summary>
        /// The template is moved away and put back in finally, so a failing assertion does not
        /// break later tests that copy it.
        /// </summary>
        [Fact]
        public void CreateWithoutTheTemplateWarnsAndAddsNothing()
        {
            string template = Path.Combine(TestUi.Dir, "Templates", "template.prj");
            File.Move(template, template + ".away");
            try
            {
                projectMainForm form = ShowProjects();
                // The input dialog is matched by its type and the message boxes by their type
                // name, so the two armed waits cannot take each other's window.
                WhenAsked<inputTextForm>("Цех");
                List<string> boxes = AnswerMessageBoxes("OK", "OK");
                Click(form, "Создать");

                Assert.Equal(new[] { "DalbeLix - Управление проектами", "Проекты" }, boxes);
                Assert.Empty(StoredNames());
            }
            finally
            {
                File.Move(template + ".away", template);
            }
        }

        /// <summary>
        /// The projects dialog is reached from the main window's menu; its handler selects the
        /// second project and opens it while the menu click waits.
        /// </summary>
        [Fact]
        public void OpenFromTheMainWindowRewritesTheConfigRebuildsThePagesAndHoldsAfterARestart()
        {
            Guid first = AddProject("Первый"), second = AddProject("Второй");
            SetCurrent(first, "Первый");
            mainForm main = TestUi.ShowMain();
            Assert.Equal("DalbeLix - Первый", main.Text);
            enterRiskPage_1 page = TestUi.Find<enterRiskPage_1>(main);

            TestUi.WhenShown<projectMainForm>(f =>
            {
                Select(f, "Второй");
                Click(f, "Открыть");
            });
            MainFormTests.Menu(main, "Проект", "Управление проектами").PerformClick();

            Assert.Equal("DalbeLix - Второй", main.Text);
            // A different page instance shows that the risk pages were rebuilt, not just
            // relabelled.
            Assert.NotSame(page, TestUi.Find<enterRiskPage_1>(main));
            Assert.Contains(second + ".prj", File.ReadAllText(Config));
            // A fresh Settings reads from disk, like a restart would, so these checks prove the
            // values were saved and not only held in memory.
            Properties.Settings restarted = new Properties.Settings();
            Assert.Equal(TestUi.ConnectionString(second), restarted.RAConnectionString);
            Assert.Equal("Второй", restarted.projectName);
        }

        /// <summary>
        /// The data file of the second project is deleted while its row stays, so only the file
        /// check can refuse the open.
        /// </summary>
        [Fact]
        public void OpeningAProjectWhoseFileIsGoneWarnsAndKeepsTheCurrentOne()
        {
            Guid first = AddProject("Первый"), gone = AddProject("Пропавший");
            SetCurrent(first, "Первый");
            File.Delete(DataFile(gone));
            projectMainForm form = ShowProjects();
            ListViewItem item = Select(form, "Пропавший");

            List<string> boxes = AnswerMessageBoxes("OK");
            MouseEventArgs doubleClick = new MouseEventArgs(MouseButtons.Left, 2, item.Bounds.X + 5, item.Bounds.Y + 5, 0);
            // OnMouseDoubleClick is protected, so it is invoked through reflection with a
            // two-click event at a point inside the item's bounds.
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(List(form), new object[] { doubleClick });

            Assert.Equal(new[] { "DalbeLix - Управление проектами" }, boxes);
            Assert.Equal(TestUi.ConnectionString(first), new Properties.Settings().RAConnectionString);
        }

        /// <summary>
        /// Renaming another project leaves the caption and the saved name alone; renaming the
        /// current one first asks a question, answered Yes here, and then updates the caption.
        /// </summary>
        [Fact]
        public void RenameShowsTheNewNameAndPutsItInTheCaptionOnlyForTheCurrentProject()
        {
            Guid first = AddProject("Первый");
            AddProject("Второй");
            SetCurrent(first, "Первый");
            mainForm main = TestUi.ShowMain();
            projectMainForm form = ShowProjects();

            Select(form, "Второй");
            WhenAsked<inputTextForm>("Склад");
            Click(form, "Переименовать");
            Assert.Equal("Склад", List(form).SelectedItems[0].Text);
            Assert.Equal("DalbeLix - Первый", main.Text);
            Assert.Equal("Первый", new Properties.Settings().projectName);

            Select(form, "Первый");
            AnswerMessageBoxes("Yes");
            WhenAsked<inputTextForm>("Цех");
            Click(form, "Переименовать");
            Assert.Equal(new[] { "Склад", "Цех" }, StoredNames());
            Assert.Equal("DalbeLix - Цех", main.Text);
        }

        /// <summary>
        /// Removing the second project deletes its file and leaves no selection, so the buttons
        /// that need one are disabled. The current project is refused with a single box and no
        /// confirmation.
        /// </summary>
        [Fact]
        public void DeleteRemovesAnotherProjectButRefusesTheCurrentOne()
        {
            Guid first = AddProject("Первый"), second = AddProject("Второй"), third = AddProject("Третий");
            SetCurrent(first, "Первый");
            projectMainForm form = ShowProjects();

            Select(form, "Второй");
            AnswerMessageBoxes("Yes");
            Click(form, "Удалить");
            Assert.False(File.Exists(DataFile(second)));
            Assert.Equal(new[] { "Первый", "Третий" }, List(form).Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.All(new[] { "Открыть", "Переименовать", "Удалить", "Экспорт" }, b => Assert.False(TestUi.Find<Button>(form, b).Enabled));

            Select(form, "Первый");
            List<string> boxes = AnswerMessageBoxes("OK");
            Click(form, "Удалить");
            Assert.Equal(new[] { "Проекты" }, boxes);
            Assert.True(File.Exists(DataFile(first)));

            // The store refuses the delete (another copy of the program removed the row): the data
            // file stays.
            RADataSet data = new RADataSet();
            ProjectTableAdapter adapter = new ProjectTableAdapter();
            adapter.Fill(data.Project);
            data.Project.Select("project_name = 'Третий'")[0].Delete();
            adapter.Update(data.Project);
            Select(form, "Третий");
            // Yes answers the confirmation and OK answers the error that follows; both boxes are
            // captioned "Проекты".
            boxes = AnswerMessageBoxes("Yes", "OK");
            Click(form, "Удалить");
            Assert.Equal(new[] { "Проекты", "Проекты" }, boxes);
            Assert.True(File.Exists(DataFile(third)));
            Assert.Equal(new[] { "Первый" }, StoredNames());
        }

        [Fact]
        public void ExportSavesTheFileAndImportAddsACopyAsANewProject()
        {
            Guid first = AddProject("Первый");
            string exported = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prj");
            projectMainForm form = ShowProjects();

            Select(form, "Первый");
            // The save dialog is found by its caption; its editable ComboBox (DropDown style) is
            // the file name field.
            TestUi.WhenShown(f => f.Text == "Сохранить файл проекта как", f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = exported;
                Click(f, "Save");
            });
            Click(form, "Экспорт");
            Assert.Equal(File.ReadAllBytes(DataFile(first)), File.ReadAllBytes(exported));

            // Arms the import dialog with the new name and the exported file, then clicks Импорт.
            WhenAsked<importProjectForm>("Копия", exported);
            Click(form, "Импорт");
            ListViewItem item = List(form).SelectedItems[0];
            Assert.Equal("Копия", item.Text);
            Assert.Equal(new[] { "Копия", "Первый" }, StoredNames());
            // The imported project's file must match the exported one byte for byte.
            Assert.Equal(File.ReadAllBytes(exported), File.ReadAllBytes(DataFile(new Guid((string)item.Tag))));
            File.Delete(exported);
        }

        /// <summary>
        /// The store has a project but none is current, so the dialog appears at start; Выйти
        /// leaves _isCloseApplication false and the main window stays up, unlike the empty-store
        /// case.
        /// </summary>
        [Fact]
        public void AtStartWithNoProjectOpenTheDialogShowsAndExitLeavesTheMainWindow()
        {
            AddProject("Первый");
            projectMainForm dialog = null;
            TestUi.WhenShown<projectMainForm>(f =>
            {
                dialog = f;
                Click(f, "Выйти");
            });
            mainForm main = TestUi.ShowMain();

            Assert.False(dialog._isCloseApplication);
            Assert.False(dialog.Visible);
            Assert.True(main.Visible);
        }
    }
}
