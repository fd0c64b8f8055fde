using System;
using System.Windows.Forms;

namespace DalbeLix.EnterRiskPage_1
{
    public class selectProcessForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public Guid? process_id;
        public string process_name;
    }
}
