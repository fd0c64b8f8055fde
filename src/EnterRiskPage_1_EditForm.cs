/*
 * A dialog that edits one Risk_Source row, or creates one, covering its owner enterprise, object
 * name, process and equipment. Both constructors fill a form-local RADataSet and make the chosen
 * row current in bindingSource. The text boxes show joined name columns, but only the object name
 * is typed in. Process and equipment ids come from picker dialogs, and the owner id comes from a
 * tree built from Enterprise parent_id links. OK checks that owner and object are not blank,
 * commits the edit and writes Risk_Source back through its adapter; Cancel drops the edit and sets
 * currentKey to null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalbeLix.Data;
using DalbeLix.EnterRiskPage_1;

namespace DalbeLix
{
   public class enterRiskPage_1_EditForm :  ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private System.Windows.Forms.BindingSource bindingSource;
        private DalbeLix.Data.RADataSet rADataSet;
        private DalbeLix.Data.RADataSetTableAdapters.Risk_SourceTableAdapter risk_SourceTableAdapter;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel ownerLabel;
        private System.Windows.Forms.BindingSource enterpriseBindingSource;
        private DalbeLix.Data.RADataSetTableAdapters.EnterpriseTableAdapter enterpriseTableAdapter;
        private System.Windows.Forms.GroupBox groupBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox objectTB;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel objectLabel;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox groupBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox equipmentTextBox;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny clearEquipmentButtonSpec;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny selectEquipmentButtonSpec;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox processTextBox;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny clearProcessButtonSpec;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny selectProcessButtonSpec;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel equipmentLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel processLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox ownerTB;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny selectOwnerButtonSpec;

        private string _key;
        /// <summary>
        /// Set to key when the keyed constructor finds the row, or to a new Guid string for a new
        /// row. It is null when the key was not found or after Cancel.
        /// </summary>
        public string currentKey { get { return _key; } set { _key = value; } }
        /// <summary>
        /// Created on the first owner button click and reused after that by toggling Visible, so
        /// later clicks do not reload Enterprise.
        /// </summary>
        private TreeView treeView;
        /// <summary>
        /// Only the keyed constructor captures this. In the parameterless path it stays null, so
        /// Load leaves the main form cursor untouched.
        /// </summary>
        Cursor mfCursor;
        /// <summary>
        /// Owner id of the loaded row, matched against node Tags to preselect the tree. It is null
        /// for a new row, so no node is preselected.
        /// </summary>
        private string _enterprise_id;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each text box binds Text to a column of bindingSource. Owner, process and equipment are
        /// read-only and change only through their button specs. Cancel has CausesValidation false
        /// and DialogResult Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.ownerTB = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.selectOwnerButtonSpec = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rADataSet = new DalbeLix.Data.RADataSet();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.equipmentTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.clearEquipmentButtonSpec = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.selectEquipmentButtonSpec = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.processTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.clearProcessButtonSpec = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.selectProcessButtonSpec = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.equipmentLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.processLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.objectTB = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.objectLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.ownerLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.enterpriseBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.risk_SourceTableAdapter = new DalbeLix.Data.RADataSetTableAdapters.Risk_SourceTableAdapter();
            this.enterpriseTableAdapter = new DalbeLix.Data.RADataSetTableAdapters.EnterpriseTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rADataSet)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enterpriseBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.okButton);
            this.kryptonPanel1.Controls.Add(this.cancelButton);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 308);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(445, 50);
            this.kryptonPanel1.TabIndex = 13;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(247, 13);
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
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.CausesValidation = false;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(343, 13);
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
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.ownerTB);
            this.kryptonPanel2.Controls.Add(this.groupBox1);
            this.kryptonPanel2.Controls.Add(this.ownerLabel);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(445, 308);
            this.kryptonPanel2.TabIndex = 14;
            this.kryptonPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonPanel2_Paint);
            // 
            // ownerTB
            // 
            this.ownerTB.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.selectOwnerButtonSpec});
            this.ownerTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "enterprise_name", true));
            this.ownerTB.Location = new System.Drawing.Point(18, 34);
            this.ownerTB.Name = "ownerTB";
            this.ownerTB.ReadOnly = true;
            this.ownerTB.Size = new System.Drawing.Size(415, 20);
            this.ownerTB.TabIndex = 6;
            // 
            // selectOwnerButtonSpec
            // 
            this.selectOwnerButtonSpec.ExtraText = "";
            this.selectOwnerButtonSpec.Image = null;
            this.selectOwnerButtonSpec.Text = "";
            this.selectOwnerButtonSpec.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Context;
            this.selectOwnerButtonSpec.UniqueName = "6E9EF0545B67496D6E9EF0545B67496D";
            this.selectOwnerButtonSpec.Click += new System.EventHandler(this.selectOwnerButtonSpec_Click);
            // 
            // bindingSource
            // 
            this.bindingSource.DataMember = "Risk_Source";
            this.bindingSource.DataSource = this.rADataSet;
            // 
            // rADataSet
            // 
            this.rADataSet.DataSetName = "RADataSet";
            this.rADataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.objectTB);
            this.groupBox1.Controls.Add(this.objectLabel);
            this.groupBox1.Location = new System.Drawing.Point(18, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(415, 239);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Объект риска";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.equipmentTextBox);
            this.groupBox2.Controls.Add(this.processTextBox);
            this.groupBox2.Controls.Add(this.equipmentLabel);
            this.groupBox2.Controls.Add(this.processLabel);
            this.groupBox2.Location = new System.Drawing.Point(12, 108);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(391, 125);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Классификация";
            // 
            // equipmentTextBox
            // 
            this.equipmentTextBox.AllowButtonSpecToolTips = true;
            this.equipmentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.equipmentTextBox.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.clearEquipmentButtonSpec,
            this.selectEquipmentButtonSpec});
            this.equipmentTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "equipment_name", true));
            this.equipmentTextBox.Location = new System.Drawing.Point(6, 93);
            this.equipmentTextBox.Name = "equipmentTextBox";
            this.equipmentTextBox.ReadOnly = true;
            this.equipmentTextBox.Size = new System.Drawing.Size(379, 24);
            this.equipmentTextBox.TabIndex = 9;
            this.equipmentTextBox.WordWrap = false;
            // 
            // clearEquipmentButtonSpec
            // 
            this.clearEquipmentButtonSpec.ExtraText = "";
            this.clearEquipmentButtonSpec.Image = DalbeLix.Properties.Resources.delete;
            this.clearEquipmentButtonSpec.Text = "";
            this.clearEquipmentButtonSpec.ToolTipTitle = "Очистить";
            this.clearEquipmentButtonSpec.UniqueName = "0B58DEF03F0148F30B58DEF03F0148F3";
            this.clearEquipmentButtonSpec.Click += new System.EventHandler(this.clearEquipmentButtonSpec_Click);
            // 
            // selectEquipmentButtonSpec
            // 
            this.selectEquipmentButtonSpec.ExtraText = "";
            this.selectEquipmentButtonSpec.Image = DalbeLix.Properties.Resources.PropertySheet;
            this.selectEquipmentButtonSpec.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.selectEquipmentButtonSpec.Text = "";
            this.selectEquipmentButtonSpec.ToolTipTitle = "Выбрать";
            this.selectEquipmentButtonSpec.UniqueName = "6E6CAF6A5BB442876E6CAF6A5BB44287";
            this.selectEquipmentButtonSpec.Click += new System.EventHandler(this.selectEquipmentButtonSpec_Click);
            // 
            // processTextBox
            // 
            this.processTextBox.AllowButtonSpecToolTips = true;
            this.processTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.processTextBox.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.clearProcessButtonSpec,
            this.selectProcessButtonSpec});
            this.processTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "process_name", true));
            this.processTextBox.Location = new System.Drawing.Point(6, 41);
            this.processTextBox.Name = "processTextBox";
            this.processTextBox.ReadOnly = true;
            this.processTextBox.Size = new System.Drawing.Size(379, 24);
            this.processTextBox.TabIndex = 8;
            this.processTextBox.WordWrap = false;
            // 
            // clearProcessButtonSpec
            // 
            this.clearProcessButtonSpec.ExtraText = "";
            this.clearProcessButtonSpec.Image = DalbeLix.Properties.Resources.delete;
            this.clearProcessButtonSpec.Text = "";
            this.clearProcessButtonSpec.ToolTipTitle = "Очистить";
            this.clearProcessButtonSpec.UniqueName = "0B58DEF03F0148F30B58DEF03F0148F3";
            this.clearProcessButtonSpec.Click += new System.EventHandler(this.clearProcessButtonSpec_Click);
            // 
            // selectProcessButtonSpec
            // 
            this.selectProcessButtonSpec.ExtraText = "";
            this.selectProcessButtonSpec.Image = DalbeLix.Properties.Resources.PropertySheet;
            this.selectProcessButtonSpec.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.selectProcessButtonSpec.Text = "";
            this.selectProcessButtonSpec.ToolTipTitle = "Выбрать";
            this.selectProcessButtonSpec.UniqueName = "6E6CAF6A5BB442876E6CAF6A5BB44287";
            this.selectProcessButtonSpec.Click += new System.EventHandler(this.selectProcessButtonSpec_Click);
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
            // objectTB
            // 
            this.objectTB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objectTB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "source_name", true));
            this.objectTB.Location = new System.Drawing.Point(12, 41);
            this.objectTB.Multiline = true;
            this.objectTB.Name = "objectTB";
            this.objectTB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.objectTB.Size = new System.Drawing.Size(391, 61);
            this.objectTB.TabIndex = 7;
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
            // ownerLabel
            // 
            this.ownerLabel.Location = new System.Drawing.Point(12, 12);
            this.ownerLabel.Name = "ownerLabel";
            this.ownerLabel.Size = new System.Drawing.Size(96, 16);
            this.ownerLabel.TabIndex = 1;
            this.ownerLabel.Text = "Владелец риска";
            this.ownerLabel.Values.ExtraText = "";
            this.ownerLabel.Values.Image = null;
            this.ownerLabel.Values.Text = "Владелец риска";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            this.errorProvider.DataMember = "";
            // 
            // enterpriseBindingSource
            // 
            this.enterpriseBindingSource.DataMember = "Enterprise";
            this.enterpriseBindingSource.DataSource = this.rADataSet;
            // 
            // risk_SourceTableAdapter
            // 
            this.risk_SourceTableAdapter.ClearBeforeFill = true;
            // 
            // enterpriseTableAdapter
            // 
            this.enterpriseTableAdapter.ClearBeforeFill = true;
            // 
            // enterRiskPage_1_EditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 358);
            this.Controls.Add(this.kryptonPanel2);
            this.Controls.Add(this.kryptonPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "enterRiskPage_1_EditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Объект - источник риска";
            this.Load += new System.EventHandler(this.enterRiskPage_1_EditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rADataSet)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enterpriseBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Loads the whole Risk_Source table and moves the binding to the row whose risk_source_id
        /// equals key. A viewType of 0 hides OK, so nothing can be saved from this dialog.
        /// </summary>
        public enterRiskPage_1_EditForm(string key, int viewType)
        {
            mfCursor = Application.OpenForms["mainForm"].Cursor;
            if (mfCursor != null)
            {
                // The wait cursor is set before InitializeComponent and the two Fill calls, so it
                // covers the database loads; Load restores it.
                Application.OpenForms["mainForm"].Cursor = Cursors.WaitCursor;
            }
            InitializeComponent();
            this.enterpriseTableAdapter.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
            enterpriseTableAdapter.Fill(rADataSet.Enterprise);

            this.risk_SourceTableAdapter.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
            // ClearBeforeFill is true, so this replaces the whole table with every Risk_Source
            // row, not just the one being edited.
            this.risk_SourceTableAdapter.Fill(this.rADataSet.Risk_Source);
            // Find returns -1 when no row has that key. In that case currentKey and _enterprise_id
            // stay null and the table is emptied, so no other object is shown or saved.
            int pos = bindingSource.Find("risk_source_id", key);
            if (pos > -1)
            {
                bindingSource.Position = pos;
                currentKey = key;
                this._enterprise_id = ((DataRowView)(this.bindingSource.Current))["enterprise_id"].ToString();
            }
            else
                this.rADataSet.Risk_Source.Clear();
            // Only 0 is checked; any other viewType leaves OK visible.
            if (viewType == 0)
            {
                this.okButton.Visible = false;
            }
        }

        public enterRiskPage_1_EditForm()
        {
            InitializeComponent();
            this.enterpriseTableAdapter.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
            enterpriseTableAdapter.Fill(rADataSet.Enterprise);
            this.risk_SourceTableAdapter.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
            // NewRow only builds the row; it joins the table, and so the binding, only through
            // Rows.Add below.
            DataRow dr = this.rADataSet.Risk_Source.NewRow();
            dr["risk_source_id"] = Guid.NewGuid();
            this.currentKey = dr["risk_source_id"].ToString();
            dr["risk_source_type"] = 0;
            //вычисляю владельца риска
            DataRow[] drOwn = this.rADataSet.Enterprise.Select("parent_id is NULL");
            //была ошибка при первом входе когда не загружались данные из БД в Enterprise 
            if (drOwn.Length > 0)
            {
                // With no root enterprise the row is never added, so the binding has no current
                // row and the owner box stays empty.
                dr["enterprise_id"] = drOwn[0]["enterprise_id"];
                // The owner box shows the joined name; without it the default owner was not shown
                // and OK refused the new object as having no owner.
                dr["enterprise_name"] = drOwn[0]["enterprise_name"];
                this.rADataSet.Risk_Source.Rows.Add(dr);
            }
        }
        /// <summary>
        /// Runs once construction and the database loads are done, so the main form cursor goes
        /// back to default here.
        /// </summary>
        private void enterRiskPage_1_EditForm_Load(object sender, EventArgs e)
        {
            if (mfCursor != null)
            {
                Application.OpenForms["mainForm"].Cursor = Cursors.Default;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Reverts uncommitted binding edits to the current row. Nothing reaches the database,
            // because only okButton_Click calls Update.
            this.bindingSource.CancelEdit();
            currentKey = null;
            Close();
        }

        /// <summary>
        /// Owner is checked before object name, and the first blank one stops the save with the
        /// dialog still open. EndEdit must come before Update so text typed into objectTB is
        /// committed to the DataRow. Update then writes every changed row of Risk_Source. The wait
        /// cursor is not reset because the form closes.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (!valideNotEmpty(this.ownerTB, this.ownerLabel))
            {
                return;
            }
            if (!valideNotEmpty(this.objectTB, objectLabel))
            {
                return;
            }

            Cursor = Cursors.WaitCursor;
            this.bindingSource.EndEdit();
            this.risk_SourceTableAdapter.Update(this.rADataSet.Risk_Source);
            Close();
        }

        private void kryptonTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The picker is modal. The row changes only when it returns both an id and a name, so
        /// closing it without a choice leaves process_id unchanged. The id goes straight into the
        /// row and the name into the text box.
        /// </summary>
        private void selectProcessButtonSpec_Click(object sender, EventArgs e)
        {
            selectProcessForm frmselect = new selectProcessForm();
            frmselect.ShowDialog();
            if (frmselect.process_id != null && frmselect.process_name != null)
            {
                DataRowView dr = (DataRowView)this.bindingSource.Current;
                dr["process_id"] = frmselect.process_id;
                this.processTextBox.Text = frmselect.process_name;
            }
            frmselect.Dispose();
        }

        /// <summary>
        /// Blanks the shown name and stores DBNull in process_id, making the classification
        /// optional.
        /// </summary>
        private void clearProcessButtonSpec_Click(object sender, EventArgs e)
        {
            this.processTextBox.Text = "";
            DataRowView dr = (DataRowView)this.bindingSource.Current;
            dr["process_id"] = DBNull.Value;
        }

        /// <summary>
        /// Same flow as the process picker, using equipment_id and equipment_name.
        /// </summary>
        private void selectEquipmentButtonSpec_Click(object sender, EventArgs e)
        {
            selectEquipmentForm frmselect = new selectEquipmentForm();
            frmselect.ShowDialog();
            if (frmselect.equipment_id != null && frmselect.equipment_name != null)
            {
                DataRowView dr = (DataRowView)this.bindingSource.Current;
                dr["equipment_id"] = frmselect.equipment_id;
                this.equipmentTextBox.Text = frmselect.equipment_name;
            }
            frmselect.Dispose();
        }

        /// <summary>
        /// Blanks the shown name and stores DBNull in equipment_id.
        /// </summary>
        private void clearEquipmentButtonSpec_Click(object sender, EventArgs e)
        {
            this.equipmentTextBox.Text = "";
            DataRowView dr = (DataRowView)this.bindingSource.Current;
            dr["equipment_id"] = DBNull.Value;
        }

        private void kryptonPanel2_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Text is trimmed, so whitespace counts as empty; for example "  " becomes "" and returns
        /// false. The error icon is set on the label, not the text box. A pass clears it, so a mark
        /// from an earlier failed OK disappears.
        /// </summary>
        private bool valideNotEmpty(ComponentFactory.Krypton.Toolkit.KryptonTextBox validatedTextBox,ComponentFactory.Krypton.Toolkit.KryptonLabel infoLable)
        {
            if (validatedTextBox.Text.Trim() == "")
            {
                errorProvider.SetError(infoLable, "Не может быть пустым");
                return false;
            }
            errorProvider.SetError(infoLable, "");
            return true;
        }

        /// <summary>
        /// The tree is placed just under ownerTB and given its width. With the designer sizes that
        /// puts it at x 18, y 34 + 20 = 54, and it is 200 high.
        /// </summary>
        private void selectOwnerButtonSpec_Click(object sender, EventArgs e)
        {
            if (this.treeView != null)
            {
                this.treeView.Visible = true;
                return;
            }
            treeView = new TreeView();
            this.treeView.Location = new System.Drawing.Point(this.ownerTB.Left, this.ownerTB.Height + this.ownerTB.Top);
            this.treeView.Name = "treeView";
            // Together with ExpandAll in populateTree and the BeforeCollapse handler, this keeps
            // every level always open.
            this.treeView.ShowPlusMinus = false;

            this.treeView.HotTracking = true;
            this.treeView.Size = new System.Drawing.Size(this.ownerTB.Width,200);

            this.kryptonPanel2.Controls.Add(this.treeView);
            this.treeView.BringToFront();
            this.treeView.Focus();
            this.treeView.Leave += new EventHandler(treeView_Leave);
            this.populateTree(this.treeView);

            this.treeView.BeforeCollapse += new TreeViewCancelEventHandler(treeView_BeforeCollapse);
            this.treeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
        }
        /// <summary>
        /// Preselection in fillEnterpriseTree and mySort sets SelectedNode in code, so its Action
        /// is neither keyboard nor mouse and it is ignored here. Only a user pick changes the
        /// owner. Tag holds the id as a string, and that string is what goes into enterprise_id.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.ByKeyboard && e.Action != TreeViewAction.ByMouse)
            {
                return;
            }
            if (this.treeView.SelectedNode == null || this.bindingSource.Current == null)
            {
                return;
            }
            this.ownerTB.Text = this.treeView.SelectedNode.Text;
            ((DataRowView)this.bindingSource.Current)["enterprise_id"] = this.treeView.SelectedNode.Tag;
            closeTreeView();
        }

        /// <summary>
        /// Cancels only user collapse actions, so the fully expanded tree cannot be folded.
        /// </summary>
        private void treeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Action == TreeViewAction.Collapse)
                e.Cancel = true;
        }

        /// <summary>
        /// Reloads Enterprise from the database before building, so the tree reflects current data
        /// at first open.
        /// </summary>
        private void populateTree(TreeView treeView)
        {
            this.fillEnterpriseTableAdapter();
            this.fillEnterpriseTree(treeView);
            treeView.ExpandAll();
            this.mySort(treeView);
        }

        /// <summary>
        /// Sort orders the nodes by text. The selected node is saved and restored around it so the
        /// preselected owner stays selected.
        /// </summary>
        private void mySort(TreeView treeView)
        {
            TreeNode t = treeView.SelectedNode;
            treeView.Sort();
            treeView.SelectedNode = t;
        }

        /// <summary>
        /// Builds one top-level node per root enterprise, then hands each one to
        /// _fillEnterpriseTree for its descendants.
        /// </summary>
        private void fillEnterpriseTree(TreeView treeView)
        { // наполняет treeview - данными из DataTable Enterprise
            treeView.Nodes.Clear();
            try
            {
                if (this.rADataSet.Enterprise == null)
                    return;
                DataRow[] drBu = this.rADataSet.Enterprise.Select("parent_id Is Null");
                foreach (DataRow dr in drBu)
                {
                    TreeNode tn = new TreeNode(dr["enterprise_name"].ToString());
                    tn.Tag = dr["enterprise_id"].ToString();
                    if (tn.Tag.ToString().Equals(_enterprise_id))
                    {
                        treeView.SelectedNode = tn;
                    }
                    treeView.Nodes.Add(tn);
                    _fillEnterpriseTree(treeView, tn);
                }
            }
            catch (Exception e1)
            {
                throw e1;
            }
        }

        /// <summary>
        /// Builds a filter from the parent's Tag: for a Tag of abc it is parent_id = 'abc'. It then
        /// recurses into each child found, so depth follows the enterprise hierarchy.
        /// </summary>
        private void _fillEnterpriseTree(TreeView treeView, TreeNode parentNode)
        {

            string strFilter = string.Format("parent_id = {0}", "'" + parentNode.Tag + "'");
            DataRow[] drs = this.rADataSet.Enterprise.Select(strFilter);
            foreach (DataRow dr in drs)
            {
                TreeNode tn = new TreeNode(dr["enterprise_name"].ToString());
                tn.Tag = dr["enterprise_id"].ToString();
                if (tn.Tag.ToString().Equals(_enterprise_id))
                {
                    treeView.SelectedNode = tn;
                }
                parentNode.Nodes.Add(tn);
                _fillEnterpriseTree(treeView, tn);
            }
        }

        /// <summary>
        /// ClearBeforeFill is true, so refilling replaces the earlier Enterprise rows rather than
        /// duplicating them.
        /// </summary>
        private void fillEnterpriseTableAdapter()
        {
            this.enterpriseTableAdapter.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
            this.enterpriseTableAdapter.Fill(this.rADataSet.Enterprise);
        }

        /// <summary>
        /// Clicking elsewhere hides the tree without changing the owner.
        /// </summary>
        private void treeView_Leave(object sender, System.EventArgs e)
        {
            closeTreeView();
        }

        /// <summary>
        /// Only hides the tree; the control and its nodes stay on kryptonPanel2 for the next owner
        /// click.
        /// </summary>
        private void closeTreeView()
        {
            if (this.treeView != null)
            {
                this.treeView.Visible = false;
            }
        }
    }
}
