using System;
using System.Windows.Forms;

namespace DalbeLix.Metrics.Damage
{
    public class damageForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public damageForm(string groupName, string group_damage_id) { }
    }
}
