/*
 * Adds a project-file field to the one-line text dialog. The browse button on the field fills it
 * from an open-file dialog filtered to .prj, and the overridden checkInput accepts only when the
 * base check of the name passes and the field names an existing file. On success it stores the
 * file's full path in _fileName, which the caller reads once the dialog returns OK.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace DalbeLix
{
    /// <summary>
    /// Asks for the name of an imported project and the project file (.prj) to take it from; on OK
    /// the name is in _outputText and the file's full path in _fileName.
    /// </summary>
    public class importProjectForm : inputTextForm
    {
        public string _fileName;
        private KryptonLabel kryptonLabel2;
        private KryptonTextBox fileTextBox;
        private ButtonSpecAny browseButtonSpec;
        private OpenFileDialog openFileDialog;

        public importProjectForm(string caption, string label, int maxLength, string text)
            : base(caption, label, maxLength, text)
        {
            this.kryptonLabel2 = new KryptonLabel();
            this.fileTextBox = new KryptonTextBox();
            this.browseButtonSpec = new ButtonSpecAny();
            this.openFileDialog = new OpenFileDialog();
            // Placed below the base label and box at 12,12 and 12,32; the client height grows from
            // 115 to 165 to make room.
            this.kryptonLabel2.Location = new Point(12, 62);
            this.kryptonLabel2.Text = "Файл проекта";
            this.fileTextBox.Location = new Point(12, 82);
            this.fileTextBox.Size = new Size(336, 20);
            this.fileTextBox.ButtonSpecs.Add(this.browseButtonSpec);
            this.browseButtonSpec.ToolTipTitle = "Выбрать файл";
            this.browseButtonSpec.Click += new EventHandler(this.browseButtonSpec_Click);
            this.openFileDialog.Filter = "Проект (*.prj)|*.prj|Все файлы (*.*)|*.*";
            this.openFileDialog.Title = "Выберите файл проекта";
            this.ClientSize = new Size(360, 165);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.fileTextBox);
        }

        private void browseButtonSpec_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                fileTextBox.Text = openFileDialog.FileName;
        }

        protected override bool checkInput()
        {
            // The name is checked first, so an empty name is reported before a missing file.
            if (!base.checkInput())
                return false;
            if (File.Exists(fileTextBox.Text))
            {
                // GetFullPath turns a relative path typed into the box into an absolute one,
                // resolved against the current directory.
                _fileName = Path.GetFullPath(fileTextBox.Text);
                return true;
            }
            MessageBox.Show("Выберите существующий файл проекта.", this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            fileTextBox.Focus();
            return false;
        }
    }
}
