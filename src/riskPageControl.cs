using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace DalbeLix
{
    /// <summary>
    /// What every risk-entry page on mainForm's tab control shares: Back/Next switch the tab
    /// control's page, a page shown re-reads its rows (another page may have changed them) and
    /// raises DisplaySelectedTopic with its hint, and the page re-reads its rows when the filter or
    /// the chosen risk owner changes, until it is disposed.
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

        /// <summary>" AND column = 'owner'" while the filter narrows the lists, otherwise "".</summary>
        protected string ownerFilter(string column)
        {
            string id = filterEnterpriseId;
            return id == null ? "" : String.Format(" AND {0} = '{1}'", column, id);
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

        /// <summary>
        /// Lays the page out: a header group with the heading (its Panel takes the page's lists) above
        /// a bar with the "Назад" and "Далее" buttons that are wanted.
        /// </summary>
        protected KryptonHeaderGroup makeLayout(string heading, bool back, bool next)
        {
            KryptonHeaderGroup group = new KryptonHeaderGroup();
            group.Dock = DockStyle.Fill;
            group.ValuesPrimary.Heading = heading;
            group.HeaderVisibleSecondary = false;
            KryptonPanel bar = new KryptonPanel();
            bar.Dock = DockStyle.Bottom;
            bar.Height = 44;
            bar.PanelBackStyle = PaletteBackStyle.PanelAlternate;
            if (next)
                bar.Controls.Add(navigationButton("Далее >", 1, bar));
            if (back)
                bar.Controls.Add(navigationButton("< Назад", -1, bar));
            Controls.Add(group);
            Controls.Add(bar);
            return group;
        }

        private KryptonButton navigationButton(string text, int step, Control bar)
        {
            KryptonButton button = new KryptonButton();
            button.Text = text;
            button.Size = new System.Drawing.Size(90, 25);
            button.Location = new System.Drawing.Point(bar.Width - 100 * (bar.Controls.Count + 1), 10);
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.Click += (s, e) => showPage(step);
            return button;
        }

        /// <summary>A read-only grid of whole rows over bindingSource; columns are "property|header" pairs.</summary>
        protected static KryptonDataGridView makeGrid(BindingSource bindingSource, params string[] columns)
        {
            KryptonDataGridView grid = new KryptonDataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = false;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.MultiSelect = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string column in columns)
            {
                string[] c = column.Split('|');
                DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn();
                gridColumn.DataPropertyName = c[0];
                gridColumn.HeaderText = c[1];
                grid.Columns.Add(gridColumn);
            }
            grid.DataSource = bindingSource;
            return grid;
        }

        /// <summary>Moves bindingSource to the row whose column holds key, if it is still listed.</summary>
        protected static void selectKey(BindingSource bindingSource, string column, object key)
        {
            int i = key == null ? -1 : bindingSource.Find(column, key);
            if (i > -1)
                bindingSource.Position = i;
        }
    }
}
