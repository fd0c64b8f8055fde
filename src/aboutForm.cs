/*
 * Shows a fixed-size dialog with the program's name from settings, a short description and the
 * version of the running assembly. The OK button is both the accept and the cancel button, so
 * Enter and Esc both close it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace DalbeLix
{
    /// <summary>
    /// "About": the program's name (the DalbeLix_Name setting), what it is for and its version.
    /// </summary>
    public class aboutForm : KryptonForm
    {
        private KryptonPanel kryptonPanel1;
        private KryptonLabel nameLabel;
        private KryptonLabel descriptionLabel;
        private KryptonLabel versionLabel;
        private KryptonButton okButton;

        public aboutForm()
        {
            InitializeComponent();
            this.Text = "О программе " + Properties.Settings.Default.DalbeLix_Name;
            this.nameLabel.Text = Properties.Settings.Default.DalbeLix_Name;
            // The version comes from the assembly that contains this code.
            this.versionLabel.Text = "Версия " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void InitializeComponent()
        {
            this.kryptonPanel1 = new KryptonPanel();
            this.nameLabel = new KryptonLabel();
            this.descriptionLabel = new KryptonLabel();
            this.versionLabel = new KryptonLabel();
            this.okButton = new KryptonButton();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            this.kryptonPanel1.Controls.Add(this.nameLabel);
            this.kryptonPanel1.Controls.Add(this.descriptionLabel);
            this.kryptonPanel1.Controls.Add(this.versionLabel);
            this.kryptonPanel1.Controls.Add(this.okButton);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.nameLabel.Font = new Font(this.Font.FontFamily, 14F, FontStyle.Bold);
            this.nameLabel.Location = new Point(16, 16);
            this.descriptionLabel.Location = new Point(18, 52);
            this.descriptionLabel.Text = "Оценивание производственных рисков";
            this.versionLabel.Location = new Point(18, 74);
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(218, 108);
            this.okButton.Size = new Size(90, 25);
            this.okButton.Text = "ОК";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.okButton;
            this.ClientSize = new Size(320, 145);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.kryptonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
