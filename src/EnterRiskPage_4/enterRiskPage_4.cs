using System;
using System.Windows.Forms;

namespace DalbeLix.EnterRiskPage_4
{
    public class enterRiskPage_4 : DalbeLix.riskPageControl
    {
    }
}
