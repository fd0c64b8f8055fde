using System;
using System.Windows.Forms;

namespace DalbeLix.ReportClasses
{
    public class RiskReestrReport
    {
        public void makeImpactReport() { }
    }
}
