using System;
using System.Windows.Forms;

namespace DalbeLix
{
    public class enterpriseForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
    }
}
