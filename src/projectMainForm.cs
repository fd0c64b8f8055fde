/*
 * Keeps the list of projects stored in the Project table. A list view is filled from the data set
 * through bindingSource, and projects are created, imported, renamed, deleted and exported; each
 * project is a .prj file under Data, named after its GUID. Most actions first find the selected
 * item's row by matching its Tag (the project_id string) and moving bindingSource.Position to it.
 * They then read or change fields through bindingSource.Current, save with
 * projectTableAdapter.Update and rebuild the list with fillListView. Opening a project rewrites
 * DalbeLix.exe.config so the connection string and projectName point at the chosen file, reloads
 * the settings and notifies the main form.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;

namespace DalbeLix
{
    public partial class projectMainForm : KryptonForm
    {
        /// <summary>
        /// Format template for the connection string written into the config. {0} takes the
        /// project's file name, so file name F gives Data Source=|DataDirectory|\Data\F.prj;
        /// fillListView later reads F back from this shape.
        /// </summary>
        string templateConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\Data\\{0}.prj;Persist Security Info=True";

        /// <summary>
        /// Set by the exit button to true when the project table is empty. It is public so whoever
        /// shows this form can read it after the form closes.
        /// </summary>
        public bool _isCloseApplication;

        public projectMainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// GUID string of the project the config currently points at, or null when it cannot be
        /// parsed. It is compared with item Tags so the active project is not reopened and cannot
        /// be deleted.
        /// </summary>
        string currentProjectID;

        private void openKryptonButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            openProject();
            // The form closes whether or not a project was switched, including when the selection
            // already is the current project.
            this.Close();
        }

        private void openProject()
        {
            // Indexing SelectedItems[0] throws when nothing is selected; the empty catch lets that
            // case fall through to findProjectInfo, which then returns false. Picking the active
            // project again returns without touching the config.
            try
            {
                if (projectListView.SelectedItems[0].Tag.Equals(currentProjectID))
                    return;
            }
            catch
            { }

            // findProjectInfo moves bindingSource to the selected row, and getProjectFileName and
            // getProjectName then read that row.
            if (findProjectInfo())
            {
                string fileName = getProjectFileName();
                string name = getProjectName();
                if (fileName != "" && File.Exists(Application.StartupPath + "\\Data\\" + fileName + ".prj"))
                {
                    changeCurrentProject(Application.StartupPath + "\\DalbeLix.exe.config",
                                        fileName,
                                        name);

                    // Settings.Default keeps the values it has already read; Reload makes it read
                    // the config just saved, so the new RAConnectionString and projectName take
                    // effect.
                    DalbeLix.Properties.Settings.Default.Reload();

                    // OpenForms is searched by form Name; when no main form is open, only the
                    // config changes.
                    mainForm mf = (mainForm)Application.OpenForms["mainForm"];
                    if (mf != null)
                    {
                        mf.showEnterRiskTabs();
                    }
                }
                else
                {
                    MessageBox.Show(String.Format("Не могу найти проект с идентификатором '{0}' или его компоненты.", fileName), "DalbeLix - Управление проектами",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Returns true after moving bindingSource.Position to the row whose project_id matches the
        /// selected item's Tag. It returns false when nothing is selected or no row matches, and
        /// then Position is left as it was.
        /// </summary>
        private bool findProjectInfo()
        {
            if (projectListView.SelectedItems.Count == 0)
                return false;

            int i = bindingSource.Find("project_id", projectListView.SelectedItems[0].Tag);
            if (i > -1)
            {
                bindingSource.Position = i;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Both getters read the row at bindingSource.Position, so they belong after a successful
        /// findProjectInfo. With no current row (Position -1) they return an empty string, which
        /// callers treat as not found.
        /// </summary>
        private string getProjectFileName()
        {
            if (bindingSource.Position > -1)
            {
                return ((System.Data.DataRowView)(bindingSource.Current))["project_file_name"].ToString();
            }

            return "";
        }

        private string getProjectName()
        {
            if (bindingSource.Position > -1)
            {
                return ((System.Data.DataRowView)(bindingSource.Current))["project_name"].ToString();
            }

            return "";
        }

        /// <summary>
        /// Rewrites two places in the config. The first is the connectionString attribute of the
        /// add entry named DalbeLix.Properties.Settings.RAConnectionString under connectionStrings.
        /// The second is the value elements of the projectName and RAConnectionString settings
        /// under userSettings. The document is edited in memory and saved back to the same path.
        /// </summary>
        private void changeCurrentProject(string configPath, string fileName, string name)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch any external DTD or entity that the file
            // refers to.
            doc.XmlResolver = null;
            doc.Load(configPath);
            System.Xml.XmlElement root = doc.DocumentElement;

            for (int i = 0; i < root.ChildNodes.Count; i++)
            {
                if (root.ChildNodes[i].Name == "connectionStrings")
                {
                    System.Xml.XmlNodeList l1 = root.ChildNodes[i].ChildNodes;
                    // The inner foreach already visits every child of connectionStrings. The break
                    // ends the j loop after that first pass, and when the section has no children
                    // nothing runs.
                    for (int j = 0; j < l1.Count; j++)
                    {
                        foreach (System.Xml.XmlNode node in l1)
                        {
                            if (node.Name == "add" && node.Attributes["name"].Value == "DalbeLix.Properties.Settings.RAConnectionString")
                            {
                                node.Attributes["connectionString"].Value = String.Format(templateConnectionString, fileName);
                            }
                        }

                        break;
                    }
                }
                else
                    if (root.ChildNodes[i].Name == "userSettings")
                    {
                        System.Xml.XmlNodeList l1 = root.ChildNodes[i].ChildNodes;
                        foreach (System.Xml.XmlNode node in l1)
                        {
                            if (node.Name == "DalbeLix.Properties.Settings")
                            {
                                System.Xml.XmlNodeList l2 = node.ChildNodes;
                                // Each child of the settings element is matched by its name
                                // attribute. Only the value child of the projectName and
                                // RAConnectionString entries is rewritten.
                                foreach (System.Xml.XmlNode node1 in l2)
                                {
                                    if (node1.Attributes["name"].Value == "projectName")
                                    {
                                        System.Xml.XmlNodeList l3 = node1.ChildNodes;
                                        foreach (System.Xml.XmlNode node2 in l3)
                                        {
                                            if (node2.Name == "value")
                                            {
                                                node2.InnerText = name;
                                            }
                                        }
                                    }
                                    if (node1.Attributes["name"].Value == "RAConnectionString")
                                    {
                                        System.Xml.XmlNodeList l4 = node1.ChildNodes;
                                        foreach (System.Xml.XmlNode node3 in l4)
                                        {
                                            if (node3.Name == "value")
                                            {
                                                node3.InnerText = String.Format(templateConnectionString, fileName);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
            }

            doc.Save(configPath);
        }

        /// <summary>
        /// Follows the same path as the userSettings part of changeCurrentProject, but only the
        /// projectName value is replaced; the connection string is kept, because renaming does not
        /// move the file.
        /// </summary>
        private void changeNameCurrentProject(string configPath, string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(configPath);
            System.Xml.XmlElement root = doc.DocumentElement;

            for (int i = 0; i < root.ChildNodes.Count; i++)
            {
                if (root.ChildNodes[i].Name == "userSettings")
                {
                    System.Xml.XmlNodeList l1 = root.ChildNodes[i].ChildNodes;
                    foreach (System.Xml.XmlNode node in l1)
                    {
                        if (node.Name == "DalbeLix.Properties.Settings")
                        {
                            System.Xml.XmlNodeList l2 = node.ChildNodes;
                            foreach (System.Xml.XmlNode node1 in l2)
                            {
                                if (node1.Attributes["name"].Value == "projectName")
                                {
                                    System.Xml.XmlNodeList l3 = node1.ChildNodes;
                                    foreach (System.Xml.XmlNode node2 in l3)
                                    {
                                        if (node2.Name == "value")
                                        {
                                            node2.InnerText = name;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            doc.Save(configPath);
        }

        private void deleteKryptonButton_Click(object sender, EventArgs e)
        {
            // The button is enabled only while an item is selected, so SelectedItems[0] exists
            // here. The active project is refused before the confirmation question, so the file
            // the config points at is not deleted.
            if (projectListView.SelectedItems[0].Tag.Equals(currentProjectID))
            {
                MessageBox.Show("Нельзя удалить текущий проект.", "Проекты",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show("Удалить проект из системы?", "Проекты",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            if (findProjectInfo())
            {
                if (!deleteProject())
                {
                    MessageBox.Show("Не могу удалить проект.", "Проекты",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Expects bindingSource to be positioned on the row by findProjectInfo. The row is removed
        /// and saved first, and only then is the .prj file deleted and the list rebuilt.
        /// </summary>
        private bool deleteProject()
        {
            string fileName = getProjectFileName();
            if (fileName != "" && File.Exists(Application.StartupPath + "\\Data\\" + fileName + ".prj"))
            {
                try
                {
                    bindingSource.RemoveCurrent();
                    bindingSource.EndEdit();
                    projectTableAdapter.Update(rADataSet.Project);

                    // The data file is removed only once the row is gone from the store, so a
                    // failed update loses no project data.
                    File.Delete(Application.StartupPath + "\\Data\\" + fileName + ".prj");

                    fillListView();

                    return true;
                }
                catch
                {
                    bindingSource.CancelEdit();
                    // CancelEdit does not bring back a removed row.
                    rADataSet.Project.RejectChanges();
                    return false;
                }
            }
            else
            {
                MessageBox.Show(String.Format("Не могу найти проект с идентификатором '{0}' или его компоненты.", fileName), "DalbeLix - Управление проектами",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// importProjectForm supplies the chosen name in _outputText and the source file path in
        /// _fileName. One new GUID serves as both project_id and project_file_name, so the copy
        /// lands at Data\&lt;guid&gt;.prj, where fillListView can later read the same GUID back
        /// from the connection string.
        /// </summary>
        private void importKryptonButton_Click(object sender, EventArgs e)
        {
            importProjectForm dlg = new importProjectForm("Импорт проекта", "Наименование", 255, "");
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Guid guid = Guid.NewGuid();

                    bindingSource.AddNew();
                    // Mono's AddNew leaves Current where it was; the new row is the last one.
                    bindingSource.Position = bindingSource.Count - 1;

                    ((System.Data.DataRowView)(bindingSource.Current))["project_id"] = guid;
                    ((System.Data.DataRowView)(bindingSource.Current))["project_name"] = dlg._outputText;
                    ((System.Data.DataRowView)(bindingSource.Current))["project_date"] = DateTime.Now;
                    ((System.Data.DataRowView)(bindingSource.Current))["project_file_name"] = guid;

                    //copy prj
                    File.Copy(dlg._fileName, Application.StartupPath + "\\Data\\" + guid + ".prj");

                    // EndEdit commits the added row only after the file copy has succeeded; if the
                    // copy throws, CancelEdit in the catch discards the row that is still pending.
                    bindingSource.EndEdit();
                    projectTableAdapter.Update(rADataSet.Project);

                    fillListView();

                    // Selecting the new item raises SelectedIndexChanged, which enables the
                    // buttons for it.
                    listViewFindNode(guid);
                }
                catch (Exception ex)
                {
                    bindingSource.CancelEdit();
                    MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void exitKryptonButton_Click(object sender, EventArgs e)
        {
            // True when no project is left, for example after every project was deleted; otherwise
            // false.
            _isCloseApplication = bindingSource.Count == 0;

            this.Close();
        }

        private void projectListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Open, delete, export and rename all act on SelectedItems[0], so they are enabled
            // exactly while an item is selected. MultiSelect is off, so at most one item can be
            // selected.
            if (projectListView.SelectedItems.Count > 0)
            {
                openKryptonButton.Enabled = true;
                deleteKryptonButton.Enabled = true;
                exportKryptonButton.Enabled = true;
                editKryptonButton.Enabled = true;
            }
            else
            {
                openKryptonButton.Enabled = false;
                deleteKryptonButton.Enabled = false;
                exportKryptonButton.Enabled = false;
                editKryptonButton.Enabled = false;
            }
        }

        private void projectMainForm_Load(object sender, EventArgs e)
        {
            fillListView();
        }

        private void fillListView()
        {
            // The adapter clears the table before Fill (ClearBeforeFill is set), so the list shows
            // only the rows held in the store.
            projectTableAdapter.Fill(rADataSet.Project);
            projectListView.Items.Clear();

            try
            {
                string connectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
                // A project file is named by a GUID in its 36-character form (32 hex digits and 4
                // hyphens), so the ID is the 36 characters before ".prj". For example, if ".prj"
                // starts at index 80, Substring(44, 36) is taken. If ".prj" is missing, IndexOf
                // gives -1, the start becomes -37, Substring throws and the catch sets null.
                connectionString = connectionString.Substring(connectionString.IndexOf(".prj") - 36, 36);
                if (connectionString != null && connectionString.Length > 0)
                {
                    currentProjectID = connectionString;
                }
                else
                    currentProjectID = null;
            }
            catch
            {
                currentProjectID = null;
            }

            if (bindingSource.Count > 0)
            {
                projectListView.Items.Clear();
                ListViewItem item;
                foreach (System.Data.DataRowView data in bindingSource)
                {
                    // Image index 0 is the single image in imageList. The Tag holds project_id as
                    // a string so it can be compared with currentProjectID and with
                    // Guid.ToString().
                    item = new ListViewItem(data["project_name"].ToString(), 0);
                    item.Tag = data["project_id"].ToString();
                    item.SubItems.Add(data["project_date"].ToString());
                    projectListView.Items.Add(item);
                }
            }
            // Mono's Items.Clear drops the selection without raising SelectedIndexChanged.
            projectListView_SelectedIndexChanged(projectListView, EventArgs.Empty);
        }

        private void createKryptonButton_Click(object sender, EventArgs e)
        {
            inputTextForm dlg = new inputTextForm("Новый проект", "Название", 255, "");
            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.OK)
            {
                if (!insertNewProject(dlg._outputText))
                {
                    MessageBox.Show("Не могу создать новый проект.", "Проекты",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Creates a project from Templates\template.prj: a new row whose project_id and
        /// project_file_name are one new GUID, plus a copy of the template at
        /// Data\&lt;guid&gt;.prj. A missing template shows its own warning and returns false, after
        /// which the caller also reports failure. On any exception the pending row is cancelled and
        /// false is returned.
        /// </summary>
        private bool insertNewProject(string newProjectName)
        {
            try
            {
                if (!File.Exists(Application.StartupPath + "\\Templates\\template.prj"))
                {
                    MessageBox.Show(String.Format("Не могу найти файл-шаблон '{0}'.", Application.StartupPath + "\\Templates\\template.prj"),
                        "DalbeLix - Управление проектами",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return false;
                }

                Guid guid = Guid.NewGuid();

                // The row values are set through Current, moved to the row AddNew just created
                // (the last one), as Mono's AddNew leaves it where it was.
                bindingSource.AddNew();
                bindingSource.Position = bindingSource.Count - 1;

                ((System.Data.DataRowView)(bindingSource.Current))["project_id"] = guid;
                ((System.Data.DataRowView)(bindingSource.Current))["project_name"] = newProjectName;
                ((System.Data.DataRowView)(bindingSource.Current))["project_date"] = DateTime.Now;
                ((System.Data.DataRowView)(bindingSource.Current))["project_file_name"] = guid;

                File.Copy(Application.StartupPath + "\\Templates\\template.prj", Application.StartupPath + "\\Data\\" + guid + ".prj");

                bindingSource.EndEdit();
                projectTableAdapter.Update(rADataSet.Project);

                fillListView();

                listViewFindNode(guid);

                return true;
            }
            catch
            {
                bindingSource.CancelEdit();
                return false;
            }
        }

        /// <summary>
        /// Finds the selected row the same way findProjectInfo does, sets project_name and saves
        /// the row. The cast of project_id to Guid requires that column to hold Guid values. Any
        /// exception, including from that cast, cancels the edit and returns false. Afterwards the
        /// list is rebuilt and the renamed item is selected again by its GUID.
        /// </summary>
        private bool renameProject(string newProjectName)
        {
            try
            {
                if (projectListView.SelectedItems.Count == 0)
                    return false;

                int i = bindingSource.Find("project_id", projectListView.SelectedItems[0].Tag);
                if (i > -1)
                {
                    bindingSource.Position = i;

                    Guid guid = (Guid)((System.Data.DataRowView)(bindingSource.Current))["project_id"];
                    ((System.Data.DataRowView)(bindingSource.Current))["project_name"] = newProjectName;
                    // The project name in the config is rewritten only for the current project.
                    if (guid.ToString().Equals(currentProjectID))
                        changeNameCurrentProject(Application.StartupPath + "\\DalbeLix.exe.config", newProjectName);

                    bindingSource.EndEdit();
                    projectTableAdapter.Update(rADataSet.Project);

                    fillListView();

                    listViewFindNode(guid);

                    return true;
                }
                return false;
            }
            catch
            {
                bindingSource.CancelEdit();
                return false;
            }
        }

        /// <summary>
        /// Selects the first item whose Tag equals the GUID's 36-character string. With no match
        /// nothing is selected, and after a refill the buttons stay disabled.
        /// </summary>
        private void listViewFindNode(System.Guid newGuid)
        {
            foreach (ListViewItem item in projectListView.Items)
            {
                if (item.Tag.Equals(newGuid.ToString()))
                {
                    item.Selected = true;
                    break;
                }
            }
        }

        private void exportKryptonButton_Click(object sender, EventArgs e)
        {

            if (projectListView.SelectedItems.Count == 0)
                return;

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            if (findProjectInfo())
            {
                string fileName = getProjectFileName();
                if (fileName != "" && File.Exists(Application.StartupPath + "\\Data\\" + fileName + ".prj"))
                {
                    try
                    {
                        File.Copy(Application.StartupPath + "\\Data\\" + fileName + ".prj", saveFileDialog.FileName, true);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(String.Format("Не могу найти проект с идентификатором '{0}' или его компоненты.", fileName), "DalbeLix - Управление проектами",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void projectListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // GetItemAt makes sure the double-click hit an item, so a double-click on empty space
            // neither opens a project nor closes the form.
            if (projectListView.GetItemAt(e.X, e.Y) != null)
            {
                if (projectListView.SelectedItems.Count > 0)
                {
                    openProject();
                    this.Close();
                }
            }
        }

        private void editKryptonButton_Click(object sender, EventArgs e)
        {
            if (projectListView.SelectedItems.Count == 0)
                return;

            // Renaming the active project asks for confirmation first, because it also rewrites
            // projectName in the config.
            if (projectListView.SelectedItems[0].Tag.Equals(currentProjectID))
            {
                if(MessageBox.Show("Вы хотите пререименовать текущий проект?", "Проекты",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }

            // The dialog starts with the item's current display name.
            inputTextForm dlg = new inputTextForm("Переименовать проект", "Название", 255, projectListView.SelectedItems[0].Text);
            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.OK)
            {
                if (!renameProject(dlg._outputText))
                {
                    MessageBox.Show("Не могу переименовать проект.", "Проекты",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Reload runs even when the rename failed. It reads projectName again, which
                // renameProject changes in the config only for the current project. Then
                // showProjectNameInCaption is called on the main form if that form is open.
                DalbeLix.Properties.Settings.Default.Reload();

                //set caption of main form
                mainForm mf = (mainForm)Application.OpenForms["mainForm"];
                if (mf != null)
                {
                    mf.showProjectNameInCaption();
                }
            }
        }

    }
}
