using System;
using System.Windows.Forms;

namespace DalbeLix.Metrics
{
    public class riskLevelForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public riskLevelForm(int type) { }
    }
}
