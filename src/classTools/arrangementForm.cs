using System;
using System.Windows.Forms;

namespace DalbeLix.classTools
{
    public class arrangementForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public arrangementForm(string title, string type) { }
    }
}
