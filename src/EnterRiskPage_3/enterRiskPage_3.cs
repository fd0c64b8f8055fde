using System;
using System.Windows.Forms;

namespace DalbeLix.EnterRiskPage_3
{
    public class enterRiskPage_3 : DalbeLix.riskPageControl
    {
    }
}
