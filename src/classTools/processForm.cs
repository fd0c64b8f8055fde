using System;
using System.Windows.Forms;

namespace DalbeLix.classTools
{
    public class processForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public processForm() { }
    }
}
