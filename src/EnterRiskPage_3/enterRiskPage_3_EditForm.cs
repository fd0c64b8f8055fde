/*
 * Opens one risk record for viewing or editing: the constructor loads the Frequency, Risk and
 * Damage_Frequency tables, then getDamage builds one row per enabled damage group of the given
 * risk type. Each row pairs a label and a coloured square panel in tlpRisk with a damage combo box
 * in tlpDamage. Each combo's Tag holds its panel's name, which links the two. Whenever a damage or
 * frequency choice changes, damageChangesColorOfPanel looks up the risk level for that frequency
 * and damage pair, and kp_Paint turns the level into a colour. OK writes the Risk table back;
 * Cancel discards the edit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DalbeLix.Data.RADataSetTableAdapters;
using DalbeLix.Data;

namespace DalbeLix.EnterRiskPage_3
{
    public partial class enterRiskPage_3_EditForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        private int _riskType;
        private string _key;

        /// <summary>
        /// After the form closes, null here means Cancel was pressed or the key was not found; OK
        /// leaves the found key in place.
        /// </summary>
        public string currentKey
        {
            get
            {
                return this._key;
            }

            set
            {
                this._key = value;
            }
        }

        public enterRiskPage_3_EditForm(string key, int riskType, int viewType)
        {
            this.InitializeComponent();
            _riskType = riskType;

            frequencyTableAdapter.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
            frequencyTableAdapter.FillWithDescription(this.rADataSet.Frequency);

            this.riskTableAdapter.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
            this.riskTableAdapter.Fill(this.rADataSet.Risk);

            // Damage_Frequency is filled before getDamage, so that any combo change raised while
            // the rows are built can already find a risk level.
            this.damage_FrequencyTableAdapter.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
            this.damage_FrequencyTableAdapter.Fill(this.rADataSet.Damage_Frequency);

            getDamage();

            // If the key is not found currentKey stays unset and the table is emptied, so no
            // other risk is shown or saved.
            int i = bindingSource.Find("risk_id", key);
            if (i > -1)
            {
                
                this.bindingSource.Position = i;
                this.currentKey = key;

                //Show selected values
                enterpriseSelectedUserControl control = new enterpriseSelectedUserControl((bindingSource.Current as DataRowView)["enterprise_id"].ToString());
                control.Dock = DockStyle.Fill;
                this.enterprisePanel.Controls.Add(control);
            }
            else
                this.rADataSet.Risk.Clear();

            // With viewType 0 the form can only be viewed, since OK is the only path that saves.
            if (viewType == 0)
            {
                this.okButton.Visible = false;
            }

        }

        private void enterRiskPage_3_EditForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the per-group rows. Row i-1 in both layout panels belongs to the i-th group in
        /// the sorted, filtered view, so the label, panel and combo of one group line up.
        /// </summary>
        private void getDamage()
        {
            group_damageTableAdapter.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
            group_damageTableAdapter.Fill(this.rADataSet.group_damage);

            groupDamage_BindingSource.Filter = "enable=true and group_damage_type=" + _riskType;

            int i = 1;

            foreach (DataRowView row in groupDamage_BindingSource)
            {
                ComponentFactory.Krypton.Toolkit.KryptonLabel headerGroup_label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
                
                headerGroup_label.Dock = DockStyle.Fill;

                headerGroup_label.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.EllipsisWord;
                headerGroup_label.Text = row["name"].ToString();

                this.tlpRisk.Controls.Add(headerGroup_label, 0, i - 1);

                Panel kp = new Panel();
                kp.Height = 25;
                kp.Width = 25;
                kp.BorderStyle = BorderStyle.FixedSingle;

                kp.Tag = 0;

                // Panel names come from column_name with its first 11 characters removed, so
                // column_name must be at least that long. Tag 0 paints the panel transparent until
                // a level is found.
                kp.Name = "Panel_" + row["column_name"].ToString().Remove(0, 11);
                kp.Paint += new PaintEventHandler(kp_Paint);


                this.tlpRisk.Controls.Add(kp, 1, i - 1);

                ComponentFactory.Krypton.Toolkit.KryptonComboBox kcb = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();

                BindingSource damageBs = new BindingSource();

                kcb.Dock = DockStyle.Fill;
                kcb.DropDownStyle = ComboBoxStyle.DropDownList;
                kcb.ValueMember = "damage_id";
                kcb.DisplayMember = "description";
                // The combo writes its choice into the Risk column for this group only when it
                // validates. okButton_Click's EndEdit then commits it to the row.
                kcb.DataBindings.Add(new Binding("SelectedValue", this.bindingSource, myFunctions.DamageColumn(row.Row), true,DataSourceUpdateMode.OnValidation));


                damageBs.DataMember = "Damage";
                damageBs.DataSource = rADataSet;
                damageBs.Sort = "order";

                DamageTableAdapter da = new DamageTableAdapter();
                da.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
                // The Damage table is refilled on each pass of the loop. Each combo keeps its own
                // BindingSource, filtered to its group's damages.
                da.Fill(this.rADataSet.Damage);

               damageBs.Filter = "group_damage_id='" + row["group_damage_id"] + "'";

               kcb.DataSource = damageBs;



                kcb.SelectedIndexChanged += new EventHandler(kcb_SelectedIndexChanged);

                // This name is the only link from the combo back to its panel in tlpRisk.
                kcb.Tag = kp.Name;

                this.tlpDamage.Controls.Add(kcb, 0, i - 1);

                i++;
            }
        }

        void kcb_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name = (sender as ComponentFactory.Krypton.Toolkit.KryptonComboBox).Tag.ToString().Trim();
            if (name != null && name != "" && this.tlpRisk.Controls[name] != null)
            {
                this.damageChangesColorOfPanel(sender, this.tlpRisk.Controls[name] as Panel);
            }
        }
        /// <summary>
        /// Maps the level kept in Tag to a colour. For example, "3" gives red, while 0 or any
        /// unknown value gives transparent.
        /// </summary>
        void kp_Paint(object sender, PaintEventArgs e)
        {
            if(sender is Panel)
            {
                switch ((sender as Panel).Tag.ToString())
                {
                    case "1":
                        (sender as Panel).BackColor = Color.Green;
                        break;
                    case "2":
                        (sender as Panel).BackColor = Color.Yellow;
                        break;
                    case "3":
                        (sender as Panel).BackColor = Color.Red;
                        break;
                    default:
                        (sender as Panel).BackColor = Color.Transparent;
                        break;
                }
            }
        }

        /// <summary>
        /// Filters Damage_Frequency on the chosen frequency and damage ids and takes the first
        /// match. For example, if the chosen pair's row has risk_level 2, Tag becomes "2", Refresh
        /// repaints the panel and it turns yellow. With no matching row the Tag, and so the colour,
        /// is left unchanged.
        /// </summary>
        private void damageChangesColorOfPanel(object sender,Panel panel)
        {
            ComponentFactory.Krypton.Toolkit.KryptonComboBox kcb = (ComponentFactory.Krypton.Toolkit.KryptonComboBox)sender;

            if(kcb.SelectedValue != null && this.frequencyComboBox.SelectedValue != null)
            {
                Damage_FrequencybindingSource.Filter = "frequency_id = '" + this.frequencyComboBox.SelectedValue.ToString() + "'  and damage_id = '" + kcb.SelectedValue.ToString() + "'";

                DataRowView drv = ((DataRowView)Damage_FrequencybindingSource.Current);

                if (drv != null)
                {
                    panel.Tag = drv.Row["risk_level"].ToString();
                }

            }
            else
            {
                // A missing damage or frequency choice clears the level back to transparent.
                panel.Tag = 0;
            }

            panel.Refresh();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // cancelButton has CausesValidation off, so pending combo values are not pushed before
            // the edit is cancelled.
            this.bindingSource.CancelEdit();
            this.currentKey = null;
            this.Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            bindingSource.EndEdit();
            // Update saves every changed row of the Risk table. Only the row at the current
            // position is edited on this form.
            this.riskTableAdapter.Update(this.rADataSet.Risk);

            this.Close();
        }

        /// <summary>
        /// A new frequency changes the level of every damage row, so all panels are recomputed. The
        /// cast relies on tlpDamage holding only the combo boxes added by getDamage.
        /// </summary>
        private void frequencyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (Control kcb in this.tlpDamage.Controls)
            {
                string name = (kcb as ComponentFactory.Krypton.Toolkit.KryptonComboBox).Tag.ToString().Trim();
                if (name != null && name != "" && this.tlpRisk.Controls[name] != null)
                {
                    this.damageChangesColorOfPanel(kcb as ComponentFactory.Krypton.Toolkit.KryptonComboBox, this.tlpRisk.Controls[name] as Panel);
                }
            }

        }
    }
}
