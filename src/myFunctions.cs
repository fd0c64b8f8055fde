using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix
{
    /// <summary>
    /// Small conversions and building blocks shared by the forms, the risk pages and the reports.
    /// </summary>
    public static class myFunctions
    {
        /// <summary>
        /// A Guid is returned as it is; anything else is read from its text, so a grid cell
        /// holding either form gives the same key.
        /// </summary>
        public static Guid ObjectToGuid(object value)
        {
            if (value is Guid)
                return (Guid)value;
            return new Guid(value.ToString());
        }

        /// <summary>Fills table through adapter from the current project (the RAConnectionString setting).</summary>
        public static void Fill<TTable>(RATableAdapter<TTable> adapter, TTable table) where TTable : RADataSet.RATable, new()
        {
            adapter.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
            adapter.Fill(table);
        }

        /// <summary>The value of column in the row of table keyed by id, or null when there is none.</summary>
        public static object Lookup(DataTable table, object id, string column)
        {
            DataRow row = id == DBNull.Value ? null : table.Rows.Find(id);
            return row == null ? null : row[column];
        }

        /// <summary>The Risk column that holds the damage of a damage group: column_name risk_level_N gives damage_N_id.</summary>
        public static string DamageColumn(DataRow group)
        {
            return "damage_" + group["column_name"].ToString().Substring(11) + "_id";
        }

        /// <summary>The level (1 green, 2 yellow, 3 red) the risk matrix gives a frequency and a damage; 0 when either is unset.</summary>
        public static int RiskLevel(RADataSet data, object frequency_id, object damage_id)
        {
            DataRow row = frequency_id == DBNull.Value || damage_id == DBNull.Value ? null
                : data.Damage_Frequency.Rows.Find(new object[] { frequency_id, damage_id });
            return row == null ? 0 : (int)row["risk_level"];
        }

        /// <summary>The colour the edit forms paint a risk level with.</summary>
        public static Color LevelColor(int level)
        {
            return level == 1 ? Color.Green : level == 2 ? Color.Yellow : level == 3 ? Color.Red : Color.Empty;
        }

        /// <summary>
        /// The bar at the foot of a dialog: a panel docked at the bottom with "ОК" and "Отмена" at
        /// its right, "Отмена" being the form's CancelButton. The caller handles OK and adds the bar
        /// to the form after the controls that dock above it.
        /// </summary>
        public static KryptonPanel ButtonBar(Form form, out KryptonButton okButton, out KryptonButton cancelButton)
        {
            KryptonPanel bar = new KryptonPanel();
            bar.Dock = DockStyle.Bottom;
            bar.Height = 50;
            bar.PanelBackStyle = PaletteBackStyle.PanelAlternate;
            okButton = new KryptonButton();
            okButton.Text = "ОК";
            okButton.Location = new Point(bar.Width - 198, 13);
            cancelButton = new KryptonButton();
            cancelButton.Text = "Отмена";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(bar.Width - 102, 13);
            okButton.Size = cancelButton.Size = new Size(90, 25);
            okButton.Anchor = cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bar.Controls.Add(okButton);
            bar.Controls.Add(cancelButton);
            form.CancelButton = cancelButton;
            return bar;
        }
    }
}
