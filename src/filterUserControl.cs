using System;
using System.Windows.Forms;

namespace DalbeLix
{
    public class filterUserControl : UserControl
    {
        public ImageList imageList = new ImageList();
    }
}
