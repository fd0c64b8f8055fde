using System;
using System.Windows.Forms;

namespace DalbeLix.Metrics
{
    public class frequencyForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public frequencyForm() { }
    }
}
