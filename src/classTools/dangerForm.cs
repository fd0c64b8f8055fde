using System;
using System.Windows.Forms;

namespace DalbeLix.classTools
{
    public class dangerForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public dangerForm(string title, string type) { }
    }
}
