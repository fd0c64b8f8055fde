using System;
using System.Windows.Forms;

namespace DalbeLix.ReportClasses
{
    public class ProgramActivityReport
    {
        public void makeProgramActivityReport() { }
    }
}
