using System;
using System.Windows.Forms;

namespace DalbeLix.EnterRiskPage_1
{
    public class selectEquipmentForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public Guid? equipment_id;
        public string equipment_name;
    }
}
