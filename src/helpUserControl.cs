/*
 * Shows a read-only topic text in a panel: the constructor subscribes displayTopic to the static
 * myEvents.DisplaySelectedTopic event, and each time the event is raised the text is replaced by
 * the event's new_topic.
 */
using System;
using System.Windows.Forms;

namespace DalbeLix
{
    /// <summary>The information panel: shows the topic text raised by myEvents.DisplaySelectedTopic.</summary>
    public class helpUserControl : UserControl
    {
        public ImageList imageList = new ImageList();
        private TextBox topicTextBox = new TextBox();

        public helpUserControl()
        {
            this.imageList.Images.Add(DalbeLix.Properties.Resources.Information);
            this.topicTextBox.Dock = DockStyle.Fill;
            this.topicTextBox.Multiline = true;
            this.topicTextBox.ReadOnly = true;
            this.topicTextBox.ScrollBars = ScrollBars.Vertical;
            this.topicTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.Controls.Add(this.topicTextBox);
            myEvents.DisplaySelectedTopic += new myEvents.DisplaySelectedTopicEventHandler(displayTopic);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                myEvents.DisplaySelectedTopic -= new myEvents.DisplaySelectedTopicEventHandler(displayTopic);
            base.Dispose(disposing);
        }

        private void displayTopic(object sender, myEvents.myHelpEventArgs ev)
        {
            this.topicTextBox.Text = ev.new_topic;
        }
    }
}
