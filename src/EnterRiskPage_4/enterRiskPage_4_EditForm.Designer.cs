namespace DalbeLix.EnterRiskPage_4
{
    partial class enterRiskPage_4_EditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
        private System.Windows.Forms.BindingSource bindingSource;
        private DalbeLix.Data.RADataSet rADataSet;
        private System.Windows.Forms.BindingSource frequencyBindingSource;
        private DalbeLix.Data.RADataSetTableAdapters.FrequencyTableAdapter frequencyTableAdapter;
        private System.Windows.Forms.BindingSource Damage_FrequencybindingSource;
        private DalbeLix.Data.RADataSetTableAdapters.Damage_FrequencyTableAdapter damage_FrequencyTableAdapter;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox equipmentTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox processTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel equipmentLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel processLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel objectLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel12;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private DalbeLix.Data.RADataSetTableAdapters.RiskTableAdapter riskTableAdapter;
        private System.Windows.Forms.TabPage tabPage3;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TableLayoutPanel tlpRisk;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox frequencyComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TableLayoutPanel tlpDamage;
        private System.Windows.Forms.BindingSource groupDamage_BindingSource;
        private DalbeLix.Data.RADataSetTableAdapters.group_damageTableAdapter group_damageTableAdapter;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tlpRiskCurrent;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel enterprisePanel;
        private System.Windows.Forms.LinkLabel fillFromCurrentLinkLabel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // FORM DESIGNER CODE START
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            bindingSource = new System.Windows.Forms.BindingSource(components);
            rADataSet = new DalbeLix.Data.RADataSet();
            frequencyBindingSource = new System.Windows.Forms.BindingSource(components);
            frequencyTableAdapter = new DalbeLix.Data.RADataSetTableAdapters.FrequencyTableAdapter();
            Damage_FrequencybindingSource = new System.Windows.Forms.BindingSource(components);
            damage_FrequencyTableAdapter = new DalbeLix.Data.RADataSetTableAdapters.Damage_FrequencyTableAdapter();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage2 = new System.Windows.Forms.TabPage();
            kryptonPanel3 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            enterprisePanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            groupBox3 = new System.Windows.Forms.GroupBox();
            groupBox4 = new System.Windows.Forms.GroupBox();
            equipmentTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            processTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            equipmentLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            processLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonTextBox2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            objectLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonTextBox4 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            tabPage3 = new System.Windows.Forms.TabPage();
            kryptonPanel4 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            fillFromCurrentLinkLabel = new System.Windows.Forms.LinkLabel();
            groupBox1 = new System.Windows.Forms.GroupBox();
            tlpRiskCurrent = new System.Windows.Forms.TableLayoutPanel();
            groupBox6 = new System.Windows.Forms.GroupBox();
            tlpDamage = new System.Windows.Forms.TableLayoutPanel();
            groupBox5 = new System.Windows.Forms.GroupBox();
            tlpRisk = new System.Windows.Forms.TableLayoutPanel();
            frequencyComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            riskTableAdapter = new DalbeLix.Data.RADataSetTableAdapters.RiskTableAdapter();
            groupDamage_BindingSource = new System.Windows.Forms.BindingSource(components);
            group_damageTableAdapter = new DalbeLix.Data.RADataSetTableAdapters.group_damageTableAdapter();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rADataSet).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Damage_FrequencybindingSource).BeginInit();
            tabControl1.SuspendLayout();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel3).BeginInit();
            kryptonPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)enterprisePanel).BeginInit();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel4).BeginInit();
            kryptonPanel4.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox5.SuspendLayout();
            SuspendLayout();
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.Controls.Add(okButton);
            kryptonPanel1.Controls.Add(cancelButton);
            kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            kryptonPanel1.Location = new System.Drawing.Point(0, 451);
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.Size = new System.Drawing.Size(617, 50);
            kryptonPanel1.TabIndex = 15;
            // 
            // okButton
            // 
            okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            okButton.Location = new System.Drawing.Point(419, 13);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(90, 25);
            okButton.TabIndex = 3;
            okButton.Text = "ОК";
            okButton.Values.ExtraText = "";
            okButton.Values.Image = null;
            okButton.Values.ImageStates.ImageCheckedNormal = null;
            okButton.Values.ImageStates.ImageCheckedPressed = null;
            okButton.Values.ImageStates.ImageCheckedTracking = null;
            okButton.Values.Text = "ОК";
            okButton.Click += new System.EventHandler(okButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            cancelButton.CausesValidation = false;
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(515, 13);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(90, 25);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Отмена";
            cancelButton.Values.ExtraText = "";
            cancelButton.Values.Image = null;
            cancelButton.Values.ImageStates.ImageCheckedNormal = null;
            cancelButton.Values.ImageStates.ImageCheckedPressed = null;
            cancelButton.Values.ImageStates.ImageCheckedTracking = null;
            cancelButton.Values.Text = "Отмена";
            cancelButton.Click += new System.EventHandler(cancelButton_Click);
            // 
            // bindingSource
            // 
            bindingSource.DataMember = "Risk";
            bindingSource.DataSource = rADataSet;
            // 
            // rADataSet
            // 
            rADataSet.DataSetName = "RADataSet";
            rADataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frequencyBindingSource
            // 
            frequencyBindingSource.DataMember = "Frequency";
            frequencyBindingSource.DataSource = rADataSet;
            frequencyBindingSource.Sort = "order";
            // 
            // frequencyTableAdapter
            // 
            frequencyTableAdapter.ClearBeforeFill = true;
            // 
            // Damage_FrequencybindingSource
            // 
            Damage_FrequencybindingSource.AllowNew = false;
            Damage_FrequencybindingSource.DataMember = "Damage_Frequency";
            Damage_FrequencybindingSource.DataSource = rADataSet;
            // 
            // damage_FrequencyTableAdapter
            // 
            damage_FrequencyTableAdapter.ClearBeforeFill = true;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl1.Location = new System.Drawing.Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(617, 451);
            tabControl1.TabIndex = 16;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(kryptonPanel3);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(609, 425);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Источник риска";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // kryptonPanel3
            // 
            kryptonPanel3.Controls.Add(enterprisePanel);
            kryptonPanel3.Controls.Add(groupBox3);
            kryptonPanel3.Controls.Add(kryptonTextBox4);
            kryptonPanel3.Controls.Add(kryptonLabel11);
            kryptonPanel3.Controls.Add(kryptonLabel12);
            kryptonPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            kryptonPanel3.Location = new System.Drawing.Point(3, 3);
            kryptonPanel3.Name = "kryptonPanel3";
            kryptonPanel3.Size = new System.Drawing.Size(603, 419);
            kryptonPanel3.TabIndex = 16;
            // 
            // enterprisePanel
            // 
            enterprisePanel.Location = new System.Drawing.Point(18, 34);
            enterprisePanel.Name = "enterprisePanel";
            enterprisePanel.Size = new System.Drawing.Size(573, 66);
            enterprisePanel.TabIndex = 12;
            // 
            // groupBox3
            // 
            groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox3.BackColor = System.Drawing.Color.Transparent;
            groupBox3.Controls.Add(groupBox4);
            groupBox3.Controls.Add(kryptonTextBox2);
            groupBox3.Controls.Add(objectLabel);
            groupBox3.Location = new System.Drawing.Point(18, 106);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(573, 255);
            groupBox3.TabIndex = 11;
            groupBox3.TabStop = false;
            groupBox3.Text = "Объект риска";
            // 
            // groupBox4
            // 
            groupBox4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox4.Controls.Add(equipmentTextBox);
            groupBox4.Controls.Add(processTextBox);
            groupBox4.Controls.Add(equipmentLabel);
            groupBox4.Controls.Add(processLabel);
            groupBox4.Location = new System.Drawing.Point(12, 124);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(549, 125);
            groupBox4.TabIndex = 8;
            groupBox4.TabStop = false;
            groupBox4.Text = "Классификация";
            // 
            // equipmentTextBox
            // 
            equipmentTextBox.AllowButtonSpecToolTips = true;
            equipmentTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            equipmentTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "equipment_name", true));
            equipmentTextBox.Location = new System.Drawing.Point(6, 93);
            equipmentTextBox.Name = "equipmentTextBox";
            equipmentTextBox.ReadOnly = true;
            equipmentTextBox.Size = new System.Drawing.Size(537, 20);
            equipmentTextBox.TabIndex = 9;
            equipmentTextBox.WordWrap = false;
            // 
            // processTextBox
            // 
            processTextBox.AllowButtonSpecToolTips = true;
            processTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            processTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "process_name", true));
            processTextBox.Location = new System.Drawing.Point(6, 41);
            processTextBox.Name = "processTextBox";
            processTextBox.ReadOnly = true;
            processTextBox.Size = new System.Drawing.Size(537, 20);
            processTextBox.TabIndex = 8;
            processTextBox.WordWrap = false;
            // 
            // equipmentLabel
            // 
            equipmentLabel.Location = new System.Drawing.Point(6, 71);
            equipmentLabel.Name = "equipmentLabel";
            equipmentLabel.Size = new System.Drawing.Size(88, 16);
            equipmentLabel.TabIndex = 7;
            equipmentLabel.Text = "Оборудование";
            equipmentLabel.Values.ExtraText = "";
            equipmentLabel.Values.Image = null;
            equipmentLabel.Values.Text = "Оборудование";
            // 
            // processLabel
            // 
            processLabel.Location = new System.Drawing.Point(6, 19);
            processLabel.Name = "processLabel";
            processLabel.Size = new System.Drawing.Size(183, 16);
            processLabel.TabIndex = 6;
            processLabel.Text = "Вид деятельности, тип процесса";
            processLabel.Values.ExtraText = "";
            processLabel.Values.Image = null;
            processLabel.Values.Text = "Вид деятельности, тип процесса";
            // 
            // kryptonTextBox2
            // 
            kryptonTextBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            kryptonTextBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "source_name", true));
            kryptonTextBox2.Location = new System.Drawing.Point(12, 41);
            kryptonTextBox2.Multiline = true;
            kryptonTextBox2.Name = "kryptonTextBox2";
            kryptonTextBox2.ReadOnly = true;
            kryptonTextBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            kryptonTextBox2.Size = new System.Drawing.Size(549, 77);
            kryptonTextBox2.TabIndex = 7;
            // 
            // objectLabel
            // 
            objectLabel.Location = new System.Drawing.Point(6, 19);
            objectLabel.Name = "objectLabel";
            objectLabel.Size = new System.Drawing.Size(169, 16);
            objectLabel.TabIndex = 6;
            objectLabel.Text = "Наименование объекта риска";
            objectLabel.Values.ExtraText = "";
            objectLabel.Values.Image = null;
            objectLabel.Values.Text = "Наименование объекта риска";
            // 
            // kryptonTextBox4
            // 
            kryptonTextBox4.AllowButtonSpecToolTips = true;
            kryptonTextBox4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            kryptonTextBox4.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "danger_name", true));
            kryptonTextBox4.Location = new System.Drawing.Point(18, 389);
            kryptonTextBox4.Name = "kryptonTextBox4";
            kryptonTextBox4.ReadOnly = true;
            kryptonTextBox4.Size = new System.Drawing.Size(573, 20);
            kryptonTextBox4.TabIndex = 9;
            kryptonTextBox4.WordWrap = false;
            // 
            // kryptonLabel11
            // 
            kryptonLabel11.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            kryptonLabel11.Location = new System.Drawing.Point(13, 367);
            kryptonLabel11.Name = "kryptonLabel11";
            kryptonLabel11.Size = new System.Drawing.Size(67, 16);
            kryptonLabel11.TabIndex = 8;
            kryptonLabel11.Text = "Опасность";
            kryptonLabel11.Values.ExtraText = "";
            kryptonLabel11.Values.Image = null;
            kryptonLabel11.Values.Text = "Опасность";
            // 
            // kryptonLabel12
            // 
            kryptonLabel12.Location = new System.Drawing.Point(12, 12);
            kryptonLabel12.Name = "kryptonLabel12";
            kryptonLabel12.Size = new System.Drawing.Size(96, 16);
            kryptonLabel12.TabIndex = 1;
            kryptonLabel12.Text = "Владелец риска";
            kryptonLabel12.Values.ExtraText = "";
            kryptonLabel12.Values.Image = null;
            kryptonLabel12.Values.Text = "Владелец риска";
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(kryptonPanel4);
            tabPage3.Location = new System.Drawing.Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new System.Windows.Forms.Padding(3);
            tabPage3.Size = new System.Drawing.Size(609, 425);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Оценка";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // kryptonPanel4
            // 
            kryptonPanel4.Controls.Add(fillFromCurrentLinkLabel);
            kryptonPanel4.Controls.Add(groupBox1);
            kryptonPanel4.Controls.Add(groupBox6);
            kryptonPanel4.Controls.Add(groupBox5);
            kryptonPanel4.Controls.Add(frequencyComboBox);
            kryptonPanel4.Controls.Add(kryptonLabel2);
            kryptonPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            kryptonPanel4.Location = new System.Drawing.Point(3, 3);
            kryptonPanel4.Name = "kryptonPanel4";
            kryptonPanel4.Size = new System.Drawing.Size(603, 419);
            kryptonPanel4.TabIndex = 0;
            // 
            // fillFromCurrentLinkLabel
            // 
            fillFromCurrentLinkLabel.Image = DalbeLix.Properties.Resources.Reload;
            fillFromCurrentLinkLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            fillFromCurrentLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(0, 35);
            fillFromCurrentLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            fillFromCurrentLinkLabel.Location = new System.Drawing.Point(15, 7);
            fillFromCurrentLinkLabel.Name = "fillFromCurrentLinkLabel";
            // Mono draws right-aligned link text shifted and cut off, and its font is wider: the text
            // stands left in a wider label, the image after it.
            fillFromCurrentLinkLabel.Size = new System.Drawing.Size(300, 19);
            fillFromCurrentLinkLabel.TabIndex = 18;
            fillFromCurrentLinkLabel.TabStop = true;
            fillFromCurrentLinkLabel.Tag = "";
            fillFromCurrentLinkLabel.Text = "Заполнить значениями текущего риска";
            fillFromCurrentLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            fillFromCurrentLinkLabel.Click += fillFromCurrentLinkLabel_Click;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            groupBox1.Controls.Add(tlpRiskCurrent);
            groupBox1.Location = new System.Drawing.Point(503, 78);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(95, 334);
            groupBox1.TabIndex = 17;
            groupBox1.TabStop = false;
            groupBox1.Text = "Риск текущий";
            // 
            // tlpRiskCurrent
            // 
            tlpRiskCurrent.ColumnCount = 1;
            tlpRiskCurrent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRiskCurrent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpRiskCurrent.Location = new System.Drawing.Point(32, 16);
            tlpRiskCurrent.Name = "tlpRiskCurrent";
            tlpRiskCurrent.RowCount = 10;
            tlpRiskCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRiskCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRiskCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRiskCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRiskCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRiskCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRiskCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRiskCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRiskCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRiskCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRiskCurrent.Size = new System.Drawing.Size(31, 310);
            tlpRiskCurrent.TabIndex = 0;
            // 
            // groupBox6
            // 
            groupBox6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox6.Controls.Add(tlpDamage);
            groupBox6.Location = new System.Drawing.Point(212, 78);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(285, 334);
            groupBox6.TabIndex = 16;
            groupBox6.TabStop = false;
            groupBox6.Text = "Значимость последствий";
            // 
            // tlpDamage
            // 
            tlpDamage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tlpDamage.ColumnCount = 1;
            tlpDamage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpDamage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpDamage.Location = new System.Drawing.Point(6, 16);
            tlpDamage.Name = "tlpDamage";
            tlpDamage.RowCount = 10;
            tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpDamage.Size = new System.Drawing.Size(273, 310);
            tlpDamage.TabIndex = 0;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(tlpRisk);
            groupBox5.Location = new System.Drawing.Point(18, 78);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(188, 334);
            groupBox5.TabIndex = 15;
            groupBox5.TabStop = false;
            groupBox5.Text = "Риск ожидаемый";
            // 
            // tlpRisk
            // 
            tlpRisk.ColumnCount = 2;
            tlpRisk.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpRisk.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRisk.Location = new System.Drawing.Point(6, 16);
            tlpRisk.Name = "tlpRisk";
            tlpRisk.RowCount = 10;
            tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tlpRisk.Size = new System.Drawing.Size(176, 310);
            tlpRisk.TabIndex = 0;
            // 
            // frequencyComboBox
            // 
            frequencyComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            frequencyComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource, "new_frequency_id", true));
            frequencyComboBox.DataSource = frequencyBindingSource;
            frequencyComboBox.DisplayMember = "name";
            frequencyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            frequencyComboBox.DropDownWidth = 584;
            frequencyComboBox.FormattingEnabled = false;
            frequencyComboBox.Location = new System.Drawing.Point(18, 48);
            frequencyComboBox.Name = "frequencyComboBox";
            frequencyComboBox.Size = new System.Drawing.Size(570, 20);
            frequencyComboBox.TabIndex = 14;
            frequencyComboBox.ValueMember = "frequency_id";
            frequencyComboBox.SelectedIndexChanged += frequencyComboBox_SelectedIndexChanged;
            // 
            // kryptonLabel2
            // 
            kryptonLabel2.Location = new System.Drawing.Point(11, 29);
            kryptonLabel2.Name = "kryptonLabel2";
            kryptonLabel2.Size = new System.Drawing.Size(177, 16);
            kryptonLabel2.TabIndex = 13;
            kryptonLabel2.Text = "Частота реалицации опасности";
            kryptonLabel2.Values.ExtraText = "";
            kryptonLabel2.Values.Image = null;
            kryptonLabel2.Values.Text = "Частота реалицации опасности";
            // 
            // riskTableAdapter
            // 
            riskTableAdapter.ClearBeforeFill = true;
            // 
            // groupDamage_BindingSource
            // 
            groupDamage_BindingSource.DataMember = "group_damage";
            groupDamage_BindingSource.DataSource = rADataSet;
            groupDamage_BindingSource.Filter = "group_damage_type=0 and enable=true";
            groupDamage_BindingSource.Sort = "order";
            // 
            // group_damageTableAdapter
            // 
            group_damageTableAdapter.ClearBeforeFill = true;
            // 
            // enterRiskPage_4_EditForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(617, 501);
            Controls.Add(tabControl1);
            Controls.Add(kryptonPanel1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "enterRiskPage_4_EditForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Оценивание изменения риска";
            Load += enterRiskPage_4_EditForm_Load;
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)bindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)rADataSet).EndInit();
            ((System.ComponentModel.ISupportInitialize)Damage_FrequencybindingSource).EndInit();
            tabControl1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kryptonPanel3).EndInit();
            kryptonPanel3.ResumeLayout(false);
            kryptonPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)enterprisePanel).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kryptonPanel4).EndInit();
            kryptonPanel4.ResumeLayout(false);
            kryptonPanel4.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
