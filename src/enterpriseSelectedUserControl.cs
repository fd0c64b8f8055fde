using System;
using System.Data;
using System.Windows.Forms;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix
{
    /// <summary>Shows a risk owner with its parents, e.g. "Предприятие / Цех 1 / Участок".</summary>
    public class enterpriseSelectedUserControl : UserControl
    {
        public enterpriseSelectedUserControl(string enterprise_id)
        {
            RADataSet data = new RADataSet();
            myFunctions.Fill(new EnterpriseTableAdapter(), data.Enterprise);
            string path = "";
            Guid id;
            DataRow row = Guid.TryParse(enterprise_id, out id) ? data.Enterprise.Rows.Find(id) : null;
            // The walk stops at a root or at a missing parent; the depth bound guards against a loop.
            for (int depth = 0; row != null && depth < data.Enterprise.Rows.Count; depth++)
            {
                path = row["enterprise_name"] + (path == "" ? "" : " / " + path);
                row = row["parent_id"] is DBNull ? null : data.Enterprise.Rows.Find(row["parent_id"]);
            }
            Label caption = new Label();
            caption.Text = "Владелец риска:";
            caption.Dock = DockStyle.Top;
            caption.Height = 20;
            Label pathLabel = new Label();
            pathLabel.Text = path;
            pathLabel.Dock = DockStyle.Fill;
            pathLabel.Font = new System.Drawing.Font(pathLabel.Font, System.Drawing.FontStyle.Bold);
            this.Controls.Add(pathLabel);
            this.Controls.Add(caption);
        }
    }
}
