using System;
using System.Windows.Forms;

namespace DalbeLix
{
    public class enterRiskPage_1 : riskPageControl
    {
    }
}
