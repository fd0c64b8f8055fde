using System;
using System.Windows.Forms;

namespace DalbeLix
{
    public class inputTextForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public string _outputText;
        public inputTextForm(string caption, string label, int maxLength, string text) { }
    }
}
