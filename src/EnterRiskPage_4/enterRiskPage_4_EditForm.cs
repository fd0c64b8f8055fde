/*
 * Shows one Risk row, found by its risk_id, read-only on the first tab, and on the second tab lets
 * the user pick an expected frequency and, for each enabled damage group of the given risk type,
 * an expected damage; OK writes the Risk table back to the database. The constructor fills the
 * shared RADataSet, moves bindingSource to the row, then getDamage builds one row per group: a
 * label and expected-risk marker in tlpRisk, a current-risk marker in tlpRiskCurrent and a damage
 * combo in tlpDamage. A marker's colour comes from the risk_level of the Damage_Frequency row
 * matching a frequency and a damage, kept in the panel's Tag and applied in kp_Paint. Changing a
 * damage combo recolours its own marker, changing the frequency recolours them all.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;
using DalbeLix.Properties;

namespace DalbeLix.EnterRiskPage_4
{
    public partial class enterRiskPage_4_EditForm : KryptonForm
    {
        /// <summary>
        /// Read through currentKey: set only when the risk is found, null after Cancel, unchanged
        /// by OK.
        /// </summary>
        private string _key;
        /// <summary>
        /// The group_damage_type value that picks which damage groups get rows.
        /// </summary>
        private int _riskType;
        public string currentKey { get => _key; set => _key = value; }

        /// <summary>
        /// Adapters must be filled after InitializeComponent creates them; viewType 0 hides OK, so
        /// the form can only be closed without saving.
        /// </summary>
        public enterRiskPage_4_EditForm(string key, int riskType, int viewType)
        {
            InitializeComponent();
            _riskType = riskType;
            frequencyTableAdapter.Connection.ConnectionString = Settings.Default.RAConnectionString;
            frequencyTableAdapter.FillWithDescription(rADataSet.Frequency);
            riskTableAdapter.Connection.ConnectionString = Settings.Default.RAConnectionString;
            // The whole Risk table is loaded, and Find below searches it.
            riskTableAdapter.Fill(rADataSet.Risk);
            damage_FrequencyTableAdapter.Connection.ConnectionString = Settings.Default.RAConnectionString;
            damage_FrequencyTableAdapter.Fill(rADataSet.Damage_Frequency);
            // Find returns -1 when the key is absent. In that case currentKey stays unset and the
            // table is emptied, so no other risk is shown or saved.
            int rowIndex = bindingSource.Find("risk_id", key);
            if (rowIndex > -1)
            {
                bindingSource.Position = rowIndex;
                currentKey = key;
                var enterSelectedUsControl = new enterpriseSelectedUserControl(((DataRowView)bindingSource.Current)["enterprise_id"].ToString());
                enterSelectedUsControl.Dock = DockStyle.Fill;
                enterprisePanel.Controls.Add(enterSelectedUsControl);
            }
            else
                rADataSet.Risk.Clear();
            // Runs after the row is positioned, so getDamage reads the chosen risk through
            // bindingSource.Current; after Clear, Current is null and every current marker stays
            // uncoloured.
            getDamage();
            if (viewType == 0)
                okButton.Visible = false;
        }

        private void enterRiskPage_4_EditForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Group k of the filtered, ordered groups goes to layout row k-1 in all three tables.
        /// </summary>
        private void getDamage()
        {
            // заены ущерба для всех управлений
            group_damageTableAdapter.Connection.ConnectionString = Properties.Settings.Default.RAConnectionString;
            group_damageTableAdapter.Fill(this.rADataSet.group_damage);
            // выбираем только нужный. фильтруем биндинг
            this.groupDamage_BindingSource.Filter = "enable=true and group_damage_type=" + _riskType;

            int i = 1;
            foreach (DataRowView el in groupDamage_BindingSource)
            {
                // создаем подпись с названием группы ущерба
                var kl = new KryptonLabel();
                kl.Dock = DockStyle.Fill;
                kl.StateCommon.ShortText.Trim = PaletteTextTrim.EllipsisWord;
                kl.Text = el["name"].ToString();
                tlpRisk.Controls.Add(kl, 0, i - 1);

                // создаем панельку информер для показа текущего риска
                Panel kp = new Panel();
                kp.Height = 25;
                kp.Width = 25;
                kp.BorderStyle = BorderStyle.FixedSingle;

                DataRowView currentDataView = (DataRowView)bindingSource.Current;


                // The first 11 characters of column_name are dropped, and the rest is used as the
                // suffix that forms the Risk column names damage_<suffix>_id and
                // new_damage_<suffix>_id and the control names. The current marker stays
                // uncoloured (Tag 0) when there is no risk, or it has no frequency or no damage for
                // this group.
                if (currentDataView == null || currentDataView["frequency_id"].ToString() == "" ||
                    currentDataView[myFunctions.DamageColumn(el.Row)].ToString() == "")
                {
                    kp.Tag = 0;
                }
                else
                {
                    // Current is the first matching row, or null when the pair has no entry.
                    Damage_FrequencybindingSource.Filter = "frequency_id = '" + currentDataView["frequency_id"].ToString() + "'" +
                        "  and damage_id = '" + currentDataView[myFunctions.DamageColumn(el.Row)].ToString() + "'";

                    DataRowView drv = (DataRowView)Damage_FrequencybindingSource.Current;
                    // With no matching row Tag stays null, and kp_Paint then leaves the panel's
                    // colour as it is.
                    if (drv != null)
                    {
                        kp.Tag = drv.Row["risk_level"].ToString();
                    }
                }
                // column_name needs at least 11 characters, or Remove throws; a name whose part
                // from the 12th character on is 3 gives "Panel_3".
                kp.Name = "Panel_" + el["column_name"].ToString().Remove(0, 11);

                kp.Paint += new PaintEventHandler(kp_Paint);
                tlpRiskCurrent.Controls.Add(kp, 0, i - 1);

                // создаем второй панельку информер для показа ожидаемого риска
                Panel kpNew = new Panel();
                kpNew.Height = 25;
                kpNew.Width = 25;
                kpNew.BorderStyle = BorderStyle.FixedSingle;
                // Starts uncoloured until a combo or frequency change recolours it.
                kpNew.Tag = 0;
                kpNew.Name = "new_Panel_" + el["column_name"].ToString().Remove(0, 11);

                kpNew.Paint += new PaintEventHandler(kp_Paint);
                tlpRisk.Controls.Add(kpNew, 1, i - 1);


                // создаем комбо бокс
                var kcb = new KryptonComboBox();
                kcb.Dock = DockStyle.Fill;
                kcb.DropDownStyle = ComboBoxStyle.DropDownList;
                kcb.ValueMember = "damage_id";
                kcb.DisplayMember = "description";
                // Risk must have a column named new_damage_<suffix>_id for this binding to work.
                kcb.DataBindings.Add("SelectedValue", bindingSource, "new_damage_" + el["column_name"].ToString().Remove(0, 11) + "_id", true);
                // fillFromCurrentLinkLabel_Click finds combos by this name, and only for the
                // suffixes 1 to 10.
                kcb.Name = "new_damage_" + el["column_name"].ToString().Remove(0, 11);

                // Each combo has its own BindingSource over the one Damage table, so each can
                // filter to its own group without changing the others.
                BindingSource _dataDamageBindingSource = new BindingSource(rADataSet, "Damage");
                _dataDamageBindingSource.Sort = "order";
                var damageTableAdapter = new DamageTableAdapter();
                damageTableAdapter.Connection.ConnectionString = Properties.Settings.Default.RAConnectionString;
                damageTableAdapter.Fill(this.rADataSet.Damage);
                _dataDamageBindingSource.Filter = "group_damage_id='" + el["group_damage_id"] + "'";

                kcb.DataSource = _dataDamageBindingSource;
                kcb.SelectedIndexChanged += kcb_SelectedIndexChanged;
                // Links the combo to its expected marker by name, e.g. "new_Panel_3", which the
                // handlers look up in tlpRisk.Controls.
                kcb.Tag = kpNew.Name;
                tlpDamage.Controls.Add(kcb, 0, i - 1);





                i = i + 1;
            }

        }

        void kcb_SelectedIndexChanged(object sender, EventArgs e)
        {
            var tag = (sender as KryptonComboBox).Tag.ToString().Trim();
            if (tag != null && tag != "" && tlpRisk.Controls[tag] != null)
            {
                damageChangesColorOfPanel(sender, (tlpRisk.Controls[tag] as Panel));
            }
        }

        /// <summary>
        /// Tag "1" gives green, "2" yellow and "3" red; anything else, including 0, gives
        /// transparent.
        /// </summary>
        void kp_Paint(object sender, PaintEventArgs e)
        {
            /// на панел не работает binding. иначе можно было бы убрать подписку на событие
            if (sender is Panel && (sender as Panel).Tag != null)
            {
                switch ((sender as Panel).Tag.ToString())
                {
                    case "1":
                        (sender as Panel).BackColor = System.Drawing.Color.Green;
                        break;
                    case "2":
                        (sender as Panel).BackColor = System.Drawing.Color.Yellow;
                        break;
                    case "3":
                        (sender as Panel).BackColor = System.Drawing.Color.Red;
                        break;
                    default:
                        (sender as Panel).BackColor = System.Drawing.Color.Transparent;
                        break;
                }
            }
        }

        /// <summary>
        /// With either selection missing the marker is set to 0 and turns transparent; with no
        /// matching Damage_Frequency row its previous Tag is kept. The shared
        /// Damage_FrequencybindingSource filter is overwritten on each call, e.g. frequency f and
        /// damage d give "frequency_id = 'f'  and damage_id = 'd'".
        /// </summary>
        void damageChangesColorOfPanel(object sender, Panel panel)
        {
            KryptonComboBox kcb = (KryptonComboBox)sender;
            if (kcb.SelectedValue != null && frequencyComboBox.SelectedValue != null)
            {
                Damage_FrequencybindingSource.Filter = "frequency_id = '" + frequencyComboBox.SelectedValue + "'" +
                "  and damage_id = '" + kcb.SelectedValue + "'";

                DataRowView drv = (DataRowView)Damage_FrequencybindingSource.Current;
                if (drv != null)
                {
                    panel.Tag = drv.Row["risk_level"].ToString();
                }
            }
            else
            {
                panel.Tag = 0;
            }
            // Forces a repaint so kp_Paint applies the new Tag at once.
            panel.Refresh();
        }

        /// <summary>
        /// Discards pending edits of the current row, so nothing reaches the database.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            bindingSource.CancelEdit();
            currentKey = null;
            Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Commits the bound controls' edits into the row first; without it the last edit stays
            // pending and Update does not write it.
            bindingSource.EndEdit();
            riskTableAdapter.Update(this.rADataSet.Risk);
            // If Update throws, Close is not reached and the form stays open.
            Close();
        }

        /// <summary>
        /// Every control in tlpDamage is a combo made by getDamage; when the designer sets
        /// DataSource the table is still empty, so the loop does nothing then.
        /// </summary>
        private void frequencyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (Control k in tlpDamage.Controls)
            {
                var tag = (k as KryptonComboBox).Tag.ToString().Trim();
                if (tag != null && tag != "" && tlpRisk.Controls[tag] != null)
                {
                    damageChangesColorOfPanel(k as KryptonComboBox, (tlpRisk.Controls[tag] as Panel));
                }
            }
        }

        private void fillFromCurrentLinkLabel_Click(object sender, EventArgs e)
        {
            var drv = (DataRowView)bindingSource.Current;
            if (drv == null)
                return;
            // Copies the current frequency and damages into the new_ fields through the combos'
            // bindings.
            // The Guid itself, not its text: the combo's values are Guids and Mono matches no text.
            frequencyComboBox.SelectedValue = drv["frequency_id"];
            // The bindings push on validation, which combos set from code never get: write at once.
            frequencyComboBox.DataBindings["SelectedValue"].WriteValue();
            // Suffixes outside 1 to 10, or ones that are not plain numbers, match no combo and are
            // skipped.
            for (int i = 1; i <= 10; i++)
            {
                if (tlpDamage.Controls["new_damage_" + i] != null)
                {
                    // A combo whose current damage is empty is set to no selection, so the new_
                    // field is written as cleared.
                    if (drv["damage_" + i + "_id"].ToString() != "")
                    {
                        ((KryptonComboBox)tlpDamage.Controls["new_damage_" + i]).SelectedValue = drv["damage_" + i + "_id"];
                    }
                    else
                    {
                        ((KryptonComboBox)tlpDamage.Controls["new_damage_" + i]).SelectedIndex = -1;
                        ((KryptonComboBox)tlpDamage.Controls["new_damage_" + i]).SelectedIndex = -1;
                    }
                    // Pushed at once for the same reason as the frequency binding above.
                    tlpDamage.Controls["new_damage_" + i].DataBindings["SelectedValue"].WriteValue();
                }


            }
        }
    }
}
