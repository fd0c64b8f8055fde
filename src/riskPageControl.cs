using System;
using System.Windows.Forms;

namespace DalbeLix
{
    /// <summary>
    /// What every risk-entry page on mainForm's tab control shares: Back/Next switch the tab
    /// control's page, a page shown raises DisplaySelectedTopic with its hint, and the page re-reads
    /// its rows when the filter or the chosen risk owner changes, until it is disposed.
    /// </summary>
    public class riskPageControl : UserControl
    {
        protected string hint = "";

        public riskPageControl()
        {
            myEvents.ChangeFilterParameters += new EventHandler(filterChanged);
            myEvents.ChangeSelectedEnterprise += new EventHandler(filterChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                myEvents.ChangeFilterParameters -= new EventHandler(filterChanged);
                myEvents.ChangeSelectedEnterprise -= new EventHandler(filterChanged);
            }
            base.Dispose(disposing);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                refreshData();
                myEvents.OnDisplaySelectedTopic(this, new myEvents.myHelpEventArgs(hint));
            }
        }

        private void filterChanged(object sender, EventArgs e)
        {
            refreshData();
        }

        /// <summary>Reads the page's rows again from the current project.</summary>
        public virtual void refreshData()
        {
        }

        /// <summary>
        /// The risk owner the lists are narrowed to: the one chosen in the filter panel while the
        /// filter is applied, otherwise null.
        /// </summary>
        protected string filterEnterpriseId
        {
            get
            {
                mainForm mf = Application.OpenForms["mainForm"] as mainForm;
                if (mf == null || !mf._filterEnable || String.IsNullOrEmpty(mf.idSelectedEnterprise))
                    return null;
                return mf.idSelectedEnterprise;
            }
        }

        /// <summary>Moves the tab control holding this page by step pages (-1 back, 1 next).</summary>
        protected void showPage(int step)
        {
            Control c = Parent;
            while (c != null && !(c is Crownwood.Magic.Controls.TabControl))
                c = c.Parent;
            Crownwood.Magic.Controls.TabControl tabControl = c as Crownwood.Magic.Controls.TabControl;
            if (tabControl != null)
                tabControl.SelectedIndex = Math.Max(0, Math.Min(tabControl.TabPages.Count - 1, tabControl.SelectedIndex + step));
        }
    }
}
