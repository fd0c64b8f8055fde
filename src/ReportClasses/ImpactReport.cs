using System;
using System.Windows.Forms;

namespace DalbeLix.ReportClasses
{
    public class ImpactReport
    {
        public void makeImpactReport() { }
    }
}
