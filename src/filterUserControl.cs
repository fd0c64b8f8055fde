using System;
using System.Data;
using System.Windows.Forms;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix
{
    /// <summary>
    /// The filter panel: its parameter is the risk owner, chosen in the Enterprise tree of the
    /// current project. A choice is announced through myEvents.OnChangingSelectedEnterprise; the
    /// tree is read again when the owners or the project change.
    /// </summary>
    public class filterUserControl : UserControl
    {
        public ImageList imageList = new ImageList();
        private TreeView treeView = new TreeView();
        private bool loading;

        public filterUserControl()
        {
            this.imageList.Images.Add(DalbeLix.Properties.Resources.Filter);
            Label label = new Label();
            label.Text = "Владелец риска:";
            label.Dock = DockStyle.Top;
            label.Height = 20;
            this.treeView.Dock = DockStyle.Fill;
            this.treeView.HideSelection = false;
            this.treeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
            this.Controls.Add(this.treeView);
            this.Controls.Add(label);
            myEvents.RefreshEnterpriseList += new EventHandler(refreshTree);
            myEvents.ChangeSelectedProject += new EventHandler(refreshTree);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                myEvents.RefreshEnterpriseList -= new EventHandler(refreshTree);
                myEvents.ChangeSelectedProject -= new EventHandler(refreshTree);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rebuilds the tree from the current project and keeps the chosen owner selected; an owner
        /// the project no longer has is dropped, so the pages are not narrowed to nothing.
        /// </summary>
        private void refreshTree(object sender, EventArgs e)
        {
            mainForm mf = Application.OpenForms["mainForm"] as mainForm;
            string selected = mf == null ? null : mf.idSelectedEnterprise;
            RADataSet data = new RADataSet();
            myFunctions.Fill(new EnterpriseTableAdapter(), data.Enterprise);
            this.loading = true;
            this.treeView.BeginUpdate();
            this.treeView.SelectedNode = null;
            this.treeView.Nodes.Clear();
            addNodes(this.treeView.Nodes, data.Enterprise.Select("parent_id IS NULL"), data.Enterprise, selected);
            this.treeView.ExpandAll();
            this.treeView.EndUpdate();
            this.loading = false;
            if (!String.IsNullOrEmpty(selected) && this.treeView.SelectedNode == null)
                myEvents.OnChangingSelectedEnterprise(this, new myEvents.SelectedIdEventArgs(null));
        }

        private void addNodes(TreeNodeCollection nodes, DataRow[] rows, DataTable enterprise, string selected)
        {
            foreach (DataRow row in rows)
            {
                TreeNode node = nodes.Add(row["enterprise_name"].ToString());
                node.Tag = row["enterprise_id"].ToString();
                if (node.Tag.Equals(selected))
                    this.treeView.SelectedNode = node;
                addNodes(node.Nodes, enterprise.Select(String.Format("parent_id = '{0}'", node.Tag), "enterprise_name"), enterprise, selected);
            }
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!this.loading && e.Node != null)
                myEvents.OnChangingSelectedEnterprise(this, new myEvents.SelectedIdEventArgs((string)e.Node.Tag));
        }
    }
}
