/*
 * Edits the tree of risk owners in the Enterprise table, where parent_id links a unit to the unit
 * above it and DBNull marks a root. Each tree node carries its DataRow in Tag, so adding, renaming
 * and deleting change the rows in rADataSet directly while the tree mirrors them. Nothing reaches
 * the database until OK, which refuses a blank name, saves the table and raises the
 * enterprise-list refresh. The name box and the selection drive each other: selecting a node fills
 * the box, and typing renames the selected node and its row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix
{
    /// <summary>
    /// The risk owners as a tree (Enterprise.parent_id): a unit is added under the selected one or
    /// at the root, renamed in the name box, deleted with its sub-units. OK saves and raises the
    /// enterprise-list event; Cancel discards.
    /// </summary>
    public class enterpriseForm : KryptonForm
    {
        private RADataSet rADataSet = new RADataSet();
        private EnterpriseTableAdapter enterpriseTableAdapter = new EnterpriseTableAdapter();
        private TreeView treeView1;
        private ToolStrip toolStrip1;
        private KryptonTextBox nameTextBox;
        private KryptonPanel kryptonPanel1;
        private KryptonButton okButton;
        private KryptonButton cancelButton;

        public enterpriseForm()
        {
            this.treeView1 = new TreeView();
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.HideSelection = false;
            // The TextChanged handler then finds equal text and changes nothing.
            this.treeView1.AfterSelect += (s, e) => this.nameTextBox.Text = e.Node.Text;
            this.toolStrip1 = new ToolStrip();
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.Add("Добавить", null, (s, e) => this.addUnit(this.treeView1.SelectedNode));
            this.toolStrip1.Items.Add("Добавить в корень", null, (s, e) => this.addUnit(null));
            this.toolStrip1.Items.Add("Удалить", null, new EventHandler(this.deleteItem_Click));
            this.nameTextBox = new KryptonTextBox();
            this.nameTextBox.Dock = DockStyle.Bottom;
            this.nameTextBox.MaxLength = 255;
            this.nameTextBox.TextChanged += new EventHandler(this.nameTextBox_TextChanged);
            KryptonLabel nameLabel = new KryptonLabel();
            nameLabel.Dock = DockStyle.Bottom;
            nameLabel.Text = "Наименование:";

            // Cancel closes the form without Update, so any edits held in rADataSet are dropped
            // with it.
            this.kryptonPanel1 = myFunctions.ButtonBar(this, out this.okButton, out this.cancelButton);
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.ClientSize = new Size(393, 430);
            // The tree is added before the bottom-docked label, box and panel, so as the Fill
            // control it takes the space they leave.
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(nameLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.kryptonPanel1);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Владельцы риска";
            this.Load += new EventHandler(this.enterpriseForm_Load);
        }

        private void enterpriseForm_Load(object sender, EventArgs e)
        {
            myFunctions.Fill(this.enterpriseTableAdapter, this.rADataSet.Enterprise);
            // DBNull.Value starts the walk at the roots, whose parent_id is null.
            this.addNodes(this.treeView1.Nodes, DBNull.Value);
            this.treeView1.ExpandAll();
            // Selecting the first root fills the name box through AfterSelect; with an empty
            // table, no node is selected and the box stays empty.
            if (this.treeView1.Nodes.Count > 0)
                this.treeView1.SelectedNode = this.treeView1.Nodes[0];
        }

        /// <summary>The units whose parent_id is parent, each with its own sub-units, by name.</summary>
        private void addNodes(TreeNodeCollection nodes, object parent)
        {
            // An empty filter returns every row sorted by name, and Equals keeps the rows whose
            // parent matches. DBNull.Value.Equals matches only DBNull, so the first call gets the
            // roots. Each level scans the whole table again.
            foreach (DataRow row in this.rADataSet.Enterprise.Select("", "enterprise_name").Where(r => r["parent_id"].Equals(parent)))
            {
                TreeNode node = nodes.Add(row["enterprise_name"].ToString());
                node.Tag = row;
                this.addNodes(node.Nodes, row["enterprise_id"]);
            }
        }

        private void addUnit(TreeNode parent)
        {
            // Values are placed by column position: a new Guid key, the parent's enterprise_id (or
            // DBNull at the root), and a default name for the user to replace.
            DataRow row = this.rADataSet.Enterprise.Rows.Add(Guid.NewGuid(), parent == null ? DBNull.Value : ((DataRow)parent.Tag)["enterprise_id"], "Новое подразделение");
            TreeNode node = (parent == null ? this.treeView1.Nodes : parent.Nodes).Add(row["enterprise_name"].ToString());
            node.Tag = row;
            this.treeView1.SelectedNode = node;
            // Focusing the box and selecting all its text lets typing overwrite the default name
            // at once.
            this.nameTextBox.Focus();
            this.nameTextBox.SelectAll();
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            TreeNode node = this.treeView1.SelectedNode;
            // Skipping equal text leaves the row untouched when the box was only loaded from the
            // selected node.
            if (node == null || node.Text == this.nameTextBox.Text)
                return;
            node.Text = this.nameTextBox.Text;
            ((DataRow)node.Tag)["enterprise_name"] = this.nameTextBox.Text;
        }

        /// <summary>Deletes the selected unit with its sub-units, unless a risk object belongs to one of them.</summary>
        private void deleteItem_Click(object sender, EventArgs e)
        {
            TreeNode node = this.treeView1.SelectedNode;
            if (node == null)
                return;
            // subtree yields the node and all of its descendants, so the whole branch is checked
            // and deleted together.
            DataRow[] rows = this.subtree(node).Select(n => (DataRow)n.Tag).ToArray();
            // Rows added in this session are not yet in the database, so they skip the usage
            // check. Any stored row that Risk_Source.enterprise_id refers to blocks deleting the
            // whole branch.
            if (rows.Any(r => r.RowState != DataRowState.Added && classTools.dataTools.isUsed(this.enterpriseTableAdapter.Connection, r["enterprise_id"], "Risk_Source.enterprise_id")))
            {
                MessageBox.Show("Подразделению принадлежат объекты риска: его нельзя удалить.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Stored rows are only marked deleted until the Update on OK, while rows added in this
            // session drop out of the table at once.
            foreach (DataRow row in rows)
                row.Delete();
            node.Remove();
            // Clearing the box keeps it from showing the removed unit's name; the TextChanged
            // handler returns early because no node is selected.
            if (this.treeView1.SelectedNode == null)
                this.nameTextBox.Text = "";
        }

        private System.Collections.Generic.IEnumerable<TreeNode> subtree(TreeNode node)
        {
            // Pre-order: the node first, then each child's subtree in turn.
            return new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(this.subtree));
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The first node in depth-first order whose name is empty or only spaces blocks saving
            // and becomes the selection.
            TreeNode empty = this.treeView1.Nodes.Cast<TreeNode>().SelectMany(this.subtree).FirstOrDefault(n => n.Text.Trim() == "");
            if (empty != null)
            {
                this.treeView1.SelectedNode = empty;
                MessageBox.Show("Введите наименование подразделения.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The event is raised only after saving, so listeners that reload the owners read the
            // saved data.
            this.enterpriseTableAdapter.Update(this.rADataSet.Enterprise);
            myEvents.OnRefreshEnterpriseList(this, new EventArgs());
            this.DialogResult = DialogResult.OK;
        }
    }
}
