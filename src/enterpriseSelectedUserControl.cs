using System;
using System.Windows.Forms;

namespace DalbeLix
{
    public class enterpriseSelectedUserControl : UserControl
    {
        public enterpriseSelectedUserControl(string enterprise_id) { }
    }
}
