using System;
using System.Windows.Forms;

namespace DalbeLix.EnterRiskPage_31
{
    public class enterRiskPage_31 : DalbeLix.riskPageControl
    {
    }
}
