using System;
using System.Windows.Forms;

namespace DalbeLix
{
    public class aboutForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
    }
}
