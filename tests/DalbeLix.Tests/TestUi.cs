using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalbeLix.Tests
{
    /// <summary>
    /// Base of every test class: the program's code finds its files beside Application.StartupPath,
    /// which Mono takes from the process's first argument (here the test host in the SDK), so that
    /// argument is pointed at the program copied beside the tests before any test runs.
    /// </summary>
    public abstract class ProgramTest
    {
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        static ProgramTest()
        {
            mono_runtime_set_main_args(1, new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DalbeLix.exe") });
        }
    }

    /// <summary>
    /// What the tests share: a project made from the template and made current, and a way to act on
    /// a modal dialog or message box while the code under test waits for it.
    /// </summary>
    static class TestUi
    {
        public static string Dir { get { return Application.StartupPath; } }

        public static string ConnectionString(Guid id)
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\Data\\" + id + ".prj;Persist Security Info=True";
        }

        /// <summary>Copies the template to Data\&lt;guid&gt;.prj and points the settings at it.</summary>
        public static Guid NewProject()
        {
            Guid id = Guid.NewGuid();
            File.Copy(Path.Combine(Dir, "Templates", "template.prj"), Path.Combine(Dir, "Data", id + ".prj"));
            Properties.Settings.Default.RAConnectionString = ConnectionString(id);
            return id;
        }

        /// <summary>Empties the projects store.</summary>
        public static void ClearProjects()
        {
            Data.RADataSet data = new Data.RADataSet();
            Data.RADataSetTableAdapters.ProjectTableAdapter adapter = new Data.RADataSetTableAdapters.ProjectTableAdapter();
            adapter.Fill(data.Project);
            foreach (System.Data.DataRow row in data.Project.Select())
                row.Delete();
            adapter.Update(data.Project);
        }

        /// <summary>A new main window, shown and through its start-up work.</summary>
        public static mainForm ShowMain()
        {
            mainForm main = new mainForm();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// A new current project listed in the projects store, so the main window opens with the risk
        /// pages; prepare runs on the project before the window opens.
        /// </summary>
        public static mainForm OpenMain(Action prepare = null)
        {
            NewProject();
            Data.RADataSet data = new Data.RADataSet();
            Data.RADataSetTableAdapters.ProjectTableAdapter projects = new Data.RADataSetTableAdapters.ProjectTableAdapter();
            projects.Fill(data.Project);
            if (data.Project.Rows.Count == 0)
            {
                data.Project.Rows.Add(Guid.NewGuid(), "Проект", DateTime.Now, "none");
                projects.Update(data.Project);
            }
            if (prepare != null)
                prepare();
            return ShowMain();
        }

        /// <summary>Fills table through adapter from the current project.</summary>
        public static void Fill<T>(Data.RADataSetTableAdapters.RATableAdapter<T> adapter, T table) where T : Data.RADataSet.RATable, new()
        {
            adapter.Connection.ConnectionString = Properties.Settings.Default.RAConnectionString;
            adapter.Fill(table);
        }

        /// <summary>Writes table through adapter into the current project.</summary>
        public static void Save<T>(Data.RADataSetTableAdapters.RATableAdapter<T> adapter, T table) where T : Data.RADataSet.RATable, new()
        {
            adapter.Connection.ConnectionString = Properties.Settings.Default.RAConnectionString;
            adapter.Update(table);
        }

        /// <summary>
        /// Runs action once on the first visible open form that matches, from a timer, so it also
        /// reaches a modal dialog (ShowDialog or MessageBox.Show) the code under test is waiting on.
        /// </summary>
        public static void WhenShown(Func<Form, bool> match, Action<Form> action)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                timer.Stop();
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }

        public static void WhenShown<T>(Action<T> action) where T : Form
        {
            WhenShown(f => f is T, f => action((T)f));
        }

        /// <summary>Answers the next message box with the button whose text is given, e.g. "OK", "Yes", "No".</summary>
        public static void AnswerMessageBox(string button)
        {
            WhenShown(f => f.GetType().Name.Contains("MessageBox"), f => Find<Button>(f, button).PerformClick());
        }

        /// <summary>Clicks the tool strip item or else the button with that text below root, and lets the result show.</summary>
        public static void Click(Control root, string text)
        {
            ToolStripItem item = All<ToolStrip>(root).SelectMany(s => s.Items.Cast<ToolStripItem>()).FirstOrDefault(i => i.Text == text);
            if (item != null)
                item.PerformClick();
            else
                Find<Button>(root, text).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Every control of type T below root.</summary>
        public static T[] All<T>(Control root) where T : Control
        {
            return root.Controls.OfType<T>().Concat(root.Controls.Cast<Control>().SelectMany(c => All<T>(c))).ToArray();
        }

        /// <summary>The control of type T below root whose Text is text (any text when null).</summary>
        public static T Find<T>(Control root, string text = null) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T && (text == null || c.Text.Replace("&", "") == text))
                    return (T)c;
                T found = Find<T>(c, text);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
