namespace DalbeLix {
    partial class projectMainForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("ооооооооо");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(projectMainForm));
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.editKryptonButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.exitKryptonButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.importKryptonButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.exportKryptonButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deleteKryptonButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.createKryptonButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.openKryptonButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.projectListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rADataSet = new DalbeLix.Data.RADataSet();
            this.projectTableAdapter = new DalbeLix.Data.RADataSetTableAdapters.ProjectTableAdapter();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rADataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.editKryptonButton);
            this.kryptonPanel1.Controls.Add(this.exitKryptonButton);
            this.kryptonPanel1.Controls.Add(this.importKryptonButton);
            this.kryptonPanel1.Controls.Add(this.exportKryptonButton);
            this.kryptonPanel1.Controls.Add(this.deleteKryptonButton);
            this.kryptonPanel1.Controls.Add(this.createKryptonButton);
            this.kryptonPanel1.Controls.Add(this.openKryptonButton);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonPanel1.Location = new System.Drawing.Point(351, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(117, 266);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // editKryptonButton
            // 
            this.editKryptonButton.Enabled = false;
            this.editKryptonButton.Location = new System.Drawing.Point(10, 85);
            this.editKryptonButton.Name = "editKryptonButton";
            this.editKryptonButton.Size = new System.Drawing.Size(101, 25);
            this.editKryptonButton.TabIndex = 6;
            this.editKryptonButton.Text = "Переименовать";
            this.editKryptonButton.Values.ExtraText = "";
            this.editKryptonButton.Values.Image = null;
            this.editKryptonButton.Values.ImageStates.ImageCheckedNormal = null;
            this.editKryptonButton.Values.ImageStates.ImageCheckedPressed = null;
            this.editKryptonButton.Values.ImageStates.ImageCheckedTracking = null;
            this.editKryptonButton.Values.Text = "Переименовать";
            this.editKryptonButton.Click += new System.EventHandler(this.editKryptonButton_Click);
            // 
            // exitKryptonButton
            // 
            this.exitKryptonButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.exitKryptonButton.Location = new System.Drawing.Point(10, 229);
            this.exitKryptonButton.Name = "exitKryptonButton";
            this.exitKryptonButton.Size = new System.Drawing.Size(101, 25);
            this.exitKryptonButton.TabIndex = 5;
            this.exitKryptonButton.Text = "Выйти";
            this.exitKryptonButton.Values.ExtraText = "";
            this.exitKryptonButton.Values.Image = null;
            this.exitKryptonButton.Values.ImageStates.ImageCheckedNormal = null;
            this.exitKryptonButton.Values.ImageStates.ImageCheckedPressed = null;
            this.exitKryptonButton.Values.ImageStates.ImageCheckedTracking = null;
            this.exitKryptonButton.Values.Text = "Выйти";
            this.exitKryptonButton.Click += new System.EventHandler(this.exitKryptonButton_Click);
            // 
            // importKryptonButton
            // 
            this.importKryptonButton.Location = new System.Drawing.Point(10, 190);
            this.importKryptonButton.Name = "importKryptonButton";
            this.importKryptonButton.Size = new System.Drawing.Size(101, 25);
            this.importKryptonButton.TabIndex = 4;
            this.importKryptonButton.Text = "Импорт";
            this.importKryptonButton.Values.ExtraText = "";
            this.importKryptonButton.Values.Image = null;
            this.importKryptonButton.Values.ImageStates.ImageCheckedNormal = null;
            this.importKryptonButton.Values.ImageStates.ImageCheckedPressed = null;
            this.importKryptonButton.Values.ImageStates.ImageCheckedTracking = null;
            this.importKryptonButton.Values.Text = "Импорт";
            this.importKryptonButton.Click += new System.EventHandler(this.importKryptonButton_Click);
            // 
            // exportKryptonButton
            // 
            this.exportKryptonButton.Enabled = false;
            this.exportKryptonButton.Location = new System.Drawing.Point(9, 159);
            this.exportKryptonButton.Name = "exportKryptonButton";
            this.exportKryptonButton.Size = new System.Drawing.Size(101, 25);
            this.exportKryptonButton.TabIndex = 3;
            this.exportKryptonButton.Text = "Экспорт";
            this.exportKryptonButton.Values.ExtraText = "";
            this.exportKryptonButton.Values.Image = null;
            this.exportKryptonButton.Values.ImageStates.ImageCheckedNormal = null;
            this.exportKryptonButton.Values.ImageStates.ImageCheckedPressed = null;
            this.exportKryptonButton.Values.ImageStates.ImageCheckedTracking = null;
            this.exportKryptonButton.Values.Text = "Экспорт";
            this.exportKryptonButton.Click += new System.EventHandler(this.exportKryptonButton_Click);
            // 
            // deleteKryptonButton
            // 
            this.deleteKryptonButton.Enabled = false;
            this.deleteKryptonButton.Location = new System.Drawing.Point(10, 116);
            this.deleteKryptonButton.Name = "deleteKryptonButton";
            this.deleteKryptonButton.Size = new System.Drawing.Size(101, 25);
            this.deleteKryptonButton.TabIndex = 2;
            this.deleteKryptonButton.Text = "Удалить";
            this.deleteKryptonButton.Values.ExtraText = "";
            this.deleteKryptonButton.Values.Image = null;
            this.deleteKryptonButton.Values.ImageStates.ImageCheckedNormal = null;
            this.deleteKryptonButton.Values.ImageStates.ImageCheckedPressed = null;
            this.deleteKryptonButton.Values.ImageStates.ImageCheckedTracking = null;
            this.deleteKryptonButton.Values.Text = "Удалить";
            this.deleteKryptonButton.Click += new System.EventHandler(this.deleteKryptonButton_Click);
            // 
            // createKryptonButton
            // 
            this.createKryptonButton.Location = new System.Drawing.Point(10, 54);
            this.createKryptonButton.Name = "createKryptonButton";
            this.createKryptonButton.Size = new System.Drawing.Size(101, 25);
            this.createKryptonButton.TabIndex = 1;
            this.createKryptonButton.Text = "Создать";
            this.createKryptonButton.Values.ExtraText = "";
            this.createKryptonButton.Values.Image = null;
            this.createKryptonButton.Values.ImageStates.ImageCheckedNormal = null;
            this.createKryptonButton.Values.ImageStates.ImageCheckedPressed = null;
            this.createKryptonButton.Values.ImageStates.ImageCheckedTracking = null;
            this.createKryptonButton.Values.Text = "Создать";
            this.createKryptonButton.Click += new System.EventHandler(this.createKryptonButton_Click);
            // 
            // openKryptonButton
            // 
            this.openKryptonButton.Enabled = false;
            this.openKryptonButton.Location = new System.Drawing.Point(10, 12);
            this.openKryptonButton.Name = "openKryptonButton";
            this.openKryptonButton.Size = new System.Drawing.Size(101, 25);
            this.openKryptonButton.TabIndex = 0;
            this.openKryptonButton.Text = "Открыть";
            this.openKryptonButton.Values.ExtraText = "";
            this.openKryptonButton.Values.Image = null;
            this.openKryptonButton.Values.ImageStates.ImageCheckedNormal = null;
            this.openKryptonButton.Values.ImageStates.ImageCheckedPressed = null;
            this.openKryptonButton.Values.ImageStates.ImageCheckedTracking = null;
            this.openKryptonButton.Values.Text = "Открыть";
            this.openKryptonButton.Click += new System.EventHandler(this.openKryptonButton_Click);
            // 
            // projectListView
            // 
            this.projectListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.projectListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.projectListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectListView.GridLines = true;
            this.projectListView.HideSelection = false;
            this.projectListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem5});
            this.projectListView.Location = new System.Drawing.Point(0, 0);
            this.projectListView.MultiSelect = false;
            this.projectListView.Name = "projectListView";
            this.projectListView.ShowItemToolTips = true;
            this.projectListView.Size = new System.Drawing.Size(351, 266);
            this.projectListView.SmallImageList = this.imageList;
            this.projectListView.TabIndex = 9;
            this.projectListView.UseCompatibleStateImageBehavior = false;
            this.projectListView.View = System.Windows.Forms.View.Details;
            this.projectListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.projectListView_MouseDoubleClick);
            this.projectListView.SelectedIndexChanged += new System.EventHandler(this.projectListView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Проект";
            this.columnHeader1.Width = 228;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Дата создания";
            this.columnHeader2.Width = 111;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.imageList.Images.SetKeyName(0, "Project.png");
            // 
            // bindingSource
            // 
            this.bindingSource.DataMember = "Project";
            this.bindingSource.DataSource = this.rADataSet;
            // 
            // rADataSet
            // 
            this.rADataSet.DataSetName = "RADataSet";
            this.rADataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // projectTableAdapter
            // 
            this.projectTableAdapter.ClearBeforeFill = true;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "prj";
            this.saveFileDialog.Filter = "Проект (*.prj)|*.prj|Все файлы (*.*)|*.*";
            this.saveFileDialog.Title = "Сохранить файл проекта как";
            // 
            // projectMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 266);
            this.ControlBox = false;
            this.Controls.Add(this.projectListView);
            this.Controls.Add(this.kryptonPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "projectMainForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Управление проектами";
            this.Load += new System.EventHandler(this.projectMainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rADataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton openKryptonButton;
        private System.Windows.Forms.ListView projectListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton exitKryptonButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton importKryptonButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton exportKryptonButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton deleteKryptonButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton createKryptonButton;
        private System.Windows.Forms.BindingSource bindingSource;
        private DalbeLix.Data.RADataSet rADataSet;
        private DalbeLix.Data.RADataSetTableAdapters.ProjectTableAdapter projectTableAdapter;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private ComponentFactory.Krypton.Toolkit.KryptonButton editKryptonButton;
    }
}
