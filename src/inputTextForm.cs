/*
 * Asks for one line of text in a fixed-size dialog: okButton_Click runs the virtual checkInput
 * and, only when it passes, stores the trimmed text in _outputText and closes with OK. Subclasses
 * extend both the check and the layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace DalbeLix
{
    /// <summary>
    /// Asks for one line of text, e.g. a project's name. OK is refused while the text is empty;
    /// on OK the trimmed text is left in _outputText.
    /// </summary>
    public class inputTextForm : KryptonForm
    {
        public string _outputText;
        protected KryptonLabel kryptonLabel1;
        protected KryptonTextBox textBox;
        private KryptonPanel kryptonPanel1;
        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonButton okButton;
        private KryptonButton cancelButton;

        public inputTextForm(string caption, string label, int maxLength, string text)
        {
            InitializeComponent();
            this.Text = caption;
            this.kryptonLabel1.Text = label;
            this.textBox.MaxLength = maxLength;
            this.textBox.Text = text;
        }

        private void InitializeComponent()
        {
            this.kryptonLabel1 = new KryptonLabel();
            this.textBox = new KryptonTextBox();
            this.kryptonBorderEdge1 = new KryptonBorderEdge();
            this.kryptonPanel1 = myFunctions.ButtonBar(this, out this.okButton, out this.cancelButton);
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            this.kryptonLabel1.Location = new Point(12, 12);
            this.textBox.Location = new Point(12, 32);
            this.textBox.Size = new Size(336, 20);
            this.kryptonPanel1.Controls.Add(this.kryptonBorderEdge1);
            this.kryptonBorderEdge1.Dock = DockStyle.Top;
            this.kryptonBorderEdge1.Size = new Size(360, 1);
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.AcceptButton = this.okButton;
            this.ClientSize = new Size(360, 115);
            this.Controls.Add(this.kryptonLabel1);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.kryptonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>Tells what is missing and returns false while the input cannot be taken.</summary>
        protected virtual bool checkInput()
        {
            // Text made only of spaces counts as empty.
            if (textBox.Text.Trim().Length > 0)
                return true;
            MessageBox.Show(String.Format("Заполните поле '{0}'.", kryptonLabel1.Text), this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            textBox.Focus();
            return false;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (!checkInput())
                return;
            _outputText = textBox.Text.Trim();
            // Setting DialogResult closes the modal form; when the check fails, the form stays
            // open with focus on the field that needs input.
            this.DialogResult = DialogResult.OK;
        }
    }
}
