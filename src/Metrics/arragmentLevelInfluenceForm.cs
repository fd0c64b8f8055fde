using System;
using System.Windows.Forms;

namespace DalbeLix.Metrics
{
    public class arragmentLevelInfluenceForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public arragmentLevelInfluenceForm() { }
    }
}
