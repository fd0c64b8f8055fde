using System;
using System.Windows.Forms;

namespace DalbeLix.classTools
{
    public class dangerSourceForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public dangerSourceForm() { }
    }
}
