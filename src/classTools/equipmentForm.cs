using System;
using System.Windows.Forms;

namespace DalbeLix.classTools
{
    public class equipmentForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public equipmentForm() { }
    }
}
