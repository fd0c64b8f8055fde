namespace DalbeLix.EnterRiskPage_3
{
    partial class enterRiskPage_3_EditForm
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rADataSet = new DalbeLix.Data.RADataSet();
            this.frequencyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.frequencyTableAdapter = new DalbeLix.Data.RADataSetTableAdapters.FrequencyTableAdapter();
            this.Damage_FrequencybindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.damage_FrequencyTableAdapter = new DalbeLix.Data.RADataSetTableAdapters.Damage_FrequencyTableAdapter();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.kryptonPanel3 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.enterprisePanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.equipmentTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.processTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.equipmentLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.processLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBox2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.objectLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBox4 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.kryptonPanel4 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tlpDamage = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tlpRisk = new System.Windows.Forms.TableLayoutPanel();
            this.frequencyComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.riskTableAdapter = new DalbeLix.Data.RADataSetTableAdapters.RiskTableAdapter();
            this.groupDamage_BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.group_damageTableAdapter = new DalbeLix.Data.RADataSetTableAdapters.group_damageTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rADataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Damage_FrequencybindingSource)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).BeginInit();
            this.kryptonPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enterprisePanel)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel4)).BeginInit();
            this.kryptonPanel4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.okButton);
            this.kryptonPanel1.Controls.Add(this.cancelButton);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 434);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(617, 50);
            this.kryptonPanel1.TabIndex = 15;
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.okButton.Location = new System.Drawing.Point(419, 13);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 25);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "ОК";
            this.okButton.Values.ExtraText = "";
            this.okButton.Values.Image = null;
            this.okButton.Values.ImageStates.ImageCheckedNormal = null;
            this.okButton.Values.ImageStates.ImageCheckedPressed = null;
            this.okButton.Values.ImageStates.ImageCheckedTracking = null;
            this.okButton.Values.Text = "ОК";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.CausesValidation = false;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(515, 13);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 25);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Values.ExtraText = "";
            this.cancelButton.Values.Image = null;
            this.cancelButton.Values.ImageStates.ImageCheckedNormal = null;
            this.cancelButton.Values.ImageStates.ImageCheckedPressed = null;
            this.cancelButton.Values.ImageStates.ImageCheckedTracking = null;
            this.cancelButton.Values.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // bindingSource
            // 
            this.bindingSource.DataMember = "Risk";
            this.bindingSource.DataSource = this.rADataSet;
            // 
            // rADataSet
            // 
            this.rADataSet.DataSetName = "RADataSet";
            this.rADataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frequencyBindingSource
            // 
            this.frequencyBindingSource.DataMember = "Frequency";
            this.frequencyBindingSource.DataSource = this.rADataSet;
            this.frequencyBindingSource.Sort = "order";
            // 
            // frequencyTableAdapter
            // 
            this.frequencyTableAdapter.ClearBeforeFill = true;
            // 
            // Damage_FrequencybindingSource
            // 
            this.Damage_FrequencybindingSource.AllowNew = false;
            this.Damage_FrequencybindingSource.DataMember = "Damage_Frequency";
            this.Damage_FrequencybindingSource.DataSource = this.rADataSet;
            // 
            // damage_FrequencyTableAdapter
            // 
            this.damage_FrequencyTableAdapter.ClearBeforeFill = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(617, 434);
            this.tabControl1.TabIndex = 16;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.kryptonPanel3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(609, 408);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Источник риска";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // kryptonPanel3
            // 
            this.kryptonPanel3.Controls.Add(this.enterprisePanel);
            this.kryptonPanel3.Controls.Add(this.groupBox3);
            this.kryptonPanel3.Controls.Add(this.kryptonTextBox4);
            this.kryptonPanel3.Controls.Add(this.kryptonLabel11);
            this.kryptonPanel3.Controls.Add(this.kryptonLabel12);
            this.kryptonPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel3.Location = new System.Drawing.Point(3, 3);
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.Size = new System.Drawing.Size(603, 402);
            this.kryptonPanel3.TabIndex = 16;
            // 
            // enterprisePanel
            // 
            this.enterprisePanel.Location = new System.Drawing.Point(18, 34);
            this.enterprisePanel.Name = "enterprisePanel";
            this.enterprisePanel.Size = new System.Drawing.Size(573, 66);
            this.enterprisePanel.TabIndex = 13;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.kryptonTextBox2);
            this.groupBox3.Controls.Add(this.objectLabel);
            this.groupBox3.Location = new System.Drawing.Point(18, 106);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(573, 238);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Объект риска";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.equipmentTextBox);
            this.groupBox4.Controls.Add(this.processTextBox);
            this.groupBox4.Controls.Add(this.equipmentLabel);
            this.groupBox4.Controls.Add(this.processLabel);
            this.groupBox4.Location = new System.Drawing.Point(12, 107);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(549, 125);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Классификация";
            // 
            // equipmentTextBox
            // 
            this.equipmentTextBox.AllowButtonSpecToolTips = true;
            this.equipmentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.equipmentTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "equipment_name", true));
            this.equipmentTextBox.Location = new System.Drawing.Point(6, 93);
            this.equipmentTextBox.Name = "equipmentTextBox";
            this.equipmentTextBox.ReadOnly = true;
            this.equipmentTextBox.Size = new System.Drawing.Size(537, 20);
            this.equipmentTextBox.TabIndex = 9;
            this.equipmentTextBox.WordWrap = false;
            // 
            // processTextBox
            // 
            this.processTextBox.AllowButtonSpecToolTips = true;
            this.processTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.processTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "process_name", true));
            this.processTextBox.Location = new System.Drawing.Point(6, 41);
            this.processTextBox.Name = "processTextBox";
            this.processTextBox.ReadOnly = true;
            this.processTextBox.Size = new System.Drawing.Size(537, 20);
            this.processTextBox.TabIndex = 8;
            this.processTextBox.WordWrap = false;
            // 
            // equipmentLabel
            // 
            this.equipmentLabel.Location = new System.Drawing.Point(6, 71);
            this.equipmentLabel.Name = "equipmentLabel";
            this.equipmentLabel.Size = new System.Drawing.Size(88, 16);
            this.equipmentLabel.TabIndex = 7;
            this.equipmentLabel.Text = "Оборудование";
            this.equipmentLabel.Values.ExtraText = "";
            this.equipmentLabel.Values.Image = null;
            this.equipmentLabel.Values.Text = "Оборудование";
            // 
            // processLabel
            // 
            this.processLabel.Location = new System.Drawing.Point(6, 19);
            this.processLabel.Name = "processLabel";
            this.processLabel.Size = new System.Drawing.Size(183, 16);
            this.processLabel.TabIndex = 6;
            this.processLabel.Text = "Вид деятельности, тип процесса";
            this.processLabel.Values.ExtraText = "";
            this.processLabel.Values.Image = null;
            this.processLabel.Values.Text = "Вид деятельности, тип процесса";
            // 
            // kryptonTextBox2
            // 
            this.kryptonTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonTextBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "source_name", true));
            this.kryptonTextBox2.Location = new System.Drawing.Point(12, 41);
            this.kryptonTextBox2.Multiline = true;
            this.kryptonTextBox2.Name = "kryptonTextBox2";
            this.kryptonTextBox2.ReadOnly = true;
            this.kryptonTextBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.kryptonTextBox2.Size = new System.Drawing.Size(549, 60);
            this.kryptonTextBox2.TabIndex = 7;
            // 
            // objectLabel
            // 
            this.objectLabel.Location = new System.Drawing.Point(6, 19);
            this.objectLabel.Name = "objectLabel";
            this.objectLabel.Size = new System.Drawing.Size(169, 16);
            this.objectLabel.TabIndex = 6;
            this.objectLabel.Text = "Наименование объекта риска";
            this.objectLabel.Values.ExtraText = "";
            this.objectLabel.Values.Image = null;
            this.objectLabel.Values.Text = "Наименование объекта риска";
            // 
            // kryptonTextBox4
            // 
            this.kryptonTextBox4.AllowButtonSpecToolTips = true;
            this.kryptonTextBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonTextBox4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "danger_name", true));
            this.kryptonTextBox4.Location = new System.Drawing.Point(18, 372);
            this.kryptonTextBox4.Name = "kryptonTextBox4";
            this.kryptonTextBox4.ReadOnly = true;
            this.kryptonTextBox4.Size = new System.Drawing.Size(573, 20);
            this.kryptonTextBox4.TabIndex = 9;
            this.kryptonTextBox4.WordWrap = false;
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonLabel11.Location = new System.Drawing.Point(13, 350);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Size = new System.Drawing.Size(67, 16);
            this.kryptonLabel11.TabIndex = 8;
            this.kryptonLabel11.Text = "Опасность";
            this.kryptonLabel11.Values.ExtraText = "";
            this.kryptonLabel11.Values.Image = null;
            this.kryptonLabel11.Values.Text = "Опасность";
            // 
            // kryptonLabel12
            // 
            this.kryptonLabel12.Location = new System.Drawing.Point(12, 12);
            this.kryptonLabel12.Name = "kryptonLabel12";
            this.kryptonLabel12.Size = new System.Drawing.Size(96, 16);
            this.kryptonLabel12.TabIndex = 1;
            this.kryptonLabel12.Text = "Владелец риска";
            this.kryptonLabel12.Values.ExtraText = "";
            this.kryptonLabel12.Values.Image = null;
            this.kryptonLabel12.Values.Text = "Владелец риска";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.kryptonPanel4);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(609, 408);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Оценка";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // kryptonPanel4
            // 
            this.kryptonPanel4.Controls.Add(this.groupBox6);
            this.kryptonPanel4.Controls.Add(this.groupBox5);
            this.kryptonPanel4.Controls.Add(this.frequencyComboBox);
            this.kryptonPanel4.Controls.Add(this.kryptonLabel2);
            this.kryptonPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel4.Location = new System.Drawing.Point(3, 3);
            this.kryptonPanel4.Name = "kryptonPanel4";
            this.kryptonPanel4.Size = new System.Drawing.Size(603, 402);
            this.kryptonPanel4.TabIndex = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.tlpDamage);
            this.groupBox6.Location = new System.Drawing.Point(212, 64);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(376, 334);
            this.groupBox6.TabIndex = 16;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Значимость последствий";
            // 
            // tlpDamage
            // 
            this.tlpDamage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDamage.ColumnCount = 1;
            this.tlpDamage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDamage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDamage.Location = new System.Drawing.Point(6, 16);
            this.tlpDamage.Name = "tlpDamage";
            this.tlpDamage.RowCount = 10;
            this.tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpDamage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpDamage.Size = new System.Drawing.Size(364, 310);
            this.tlpDamage.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tlpRisk);
            this.groupBox5.Location = new System.Drawing.Point(18, 64);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(188, 334);
            this.groupBox5.TabIndex = 15;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Риск";
            // 
            // tlpRisk
            // 
            this.tlpRisk.ColumnCount = 2;
            this.tlpRisk.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRisk.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpRisk.Location = new System.Drawing.Point(6, 16);
            this.tlpRisk.Name = "tlpRisk";
            this.tlpRisk.RowCount = 10;
            this.tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpRisk.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpRisk.Size = new System.Drawing.Size(176, 310);
            this.tlpRisk.TabIndex = 0;
            // 
            // frequencyComboBox
            // 
            this.frequencyComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frequencyComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource, "frequency_id", true));
            this.frequencyComboBox.DataSource = this.frequencyBindingSource;
            this.frequencyComboBox.DisplayMember = "name";
            this.frequencyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.frequencyComboBox.DropDownWidth = 584;
            this.frequencyComboBox.FormattingEnabled = false;
            this.frequencyComboBox.Location = new System.Drawing.Point(18, 34);
            this.frequencyComboBox.Name = "frequencyComboBox";
            this.frequencyComboBox.Size = new System.Drawing.Size(570, 20);
            this.frequencyComboBox.TabIndex = 14;
            this.frequencyComboBox.ValueMember = "frequency_id";
            this.frequencyComboBox.SelectedIndexChanged += new System.EventHandler(this.frequencyComboBox_SelectedIndexChanged);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(11, 15);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(177, 16);
            this.kryptonLabel2.TabIndex = 13;
            this.kryptonLabel2.Text = "Частота реалицации опасности";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "Частота реалицации опасности";
            // 
            // riskTableAdapter
            // 
            this.riskTableAdapter.ClearBeforeFill = true;
            // 
            // groupDamage_BindingSource
            // 
            this.groupDamage_BindingSource.DataMember = "group_damage";
            this.groupDamage_BindingSource.DataSource = this.rADataSet;
            this.groupDamage_BindingSource.Filter = "group_damage_type=0 and enable=true";
            this.groupDamage_BindingSource.Sort = "order";
            // 
            // group_damageTableAdapter
            // 
            this.group_damageTableAdapter.ClearBeforeFill = true;
            // 
            // enterRiskPage_3_EditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 484);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.kryptonPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "enterRiskPage_3_EditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Оценивание риска";
            this.Load += new System.EventHandler(this.enterRiskPage_3_EditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rADataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Damage_FrequencybindingSource)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).EndInit();
            this.kryptonPanel3.ResumeLayout(false);
            this.kryptonPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enterprisePanel)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel4)).EndInit();
            this.kryptonPanel4.ResumeLayout(false);
            this.kryptonPanel4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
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
        private ComponentFactory.Krypton.Toolkit.KryptonPanel enterprisePanel;
    }
}
