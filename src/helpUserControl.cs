using System;
using System.Windows.Forms;

namespace DalbeLix
{
    public class helpUserControl : UserControl
    {
        public ImageList imageList = new ImageList();
    }
}
