using System;
using System.Windows.Forms;

namespace DalbeLix
{
    public class importProjectForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public string _outputText;
        public string _fileName;
        public importProjectForm(string caption, string label, int maxLength, string text) { }
    }
}
