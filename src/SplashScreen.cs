using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalbeLix
{
    /// <summary>
    /// The start-up window: shown by Program.Main before the main window is built, it names each
    /// assembly being loaded and is closed by mainForm_Shown.
    /// </summary>
    public class SplashScreen : Form
    {
        private static SplashScreen current;
        private Label statusLabel;

        public static SplashScreen Current
        {
            get
            {
                if (current == null)
                    current = new SplashScreen();
                return current;
            }
        }

        private SplashScreen()
        {
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(400, 150);
            this.Text = Properties.Settings.Default.DalbeLix_Name;
            Label titleLabel = new Label();
            titleLabel.Text = Properties.Settings.Default.DalbeLix_Name + "\r\nСистема управления рисками";
            titleLabel.Font = new Font(this.Font.FontFamily, 14F, FontStyle.Bold);
            titleLabel.TextAlign = ContentAlignment.MiddleCenter;
            titleLabel.Dock = DockStyle.Fill;
            statusLabel = new Label();
            statusLabel.Dock = DockStyle.Bottom;
            statusLabel.Height = 24;
            this.Controls.Add(titleLabel);
            this.Controls.Add(statusLabel);
        }

        public void ShowSplashScreen()
        {
            Show();
            // Under Mono the window is painted only when its expose events are handled.
            Application.DoEvents();
        }

        /// <summary>
        /// Shows a status line; assemblies may load on other threads, and after the splash has
        /// closed, so the text is passed to the window's thread and dropped once it is gone.
        /// </summary>
        public string SetStatus
        {
            set
            {
                if (IsDisposed || !IsHandleCreated)
                    return;
                if (InvokeRequired)
                {
                    BeginInvoke(new Action(() => { SetStatus = value; }));
                    return;
                }
                statusLabel.Text = value;
                statusLabel.Refresh();
            }
        }

        public void CloseSplashScreen()
        {
            if (!IsDisposed)
                Close();
        }
    }
}
