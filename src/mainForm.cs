/*
 * Main window of a risk-management desktop application. The constructor builds the designer
 * controls, restores the colour palette and window geometry from the settings, and creates a
 * docking manager that hosts an information panel and a filter panel. It then restores the saved
 * docking layout from a file, or docks the two panels in default places if that fails. When the
 * form is first shown, it either opens the project dialog or builds the risk-entry pages. Menu
 * items open modal dialogs; some carry "caption|type" Tags that are split before the dialog opens.
 * State is shared through Properties.Settings.Default and the static myEvents events, and closing
 * the form writes geometry and docking layout back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using ComponentFactory.Krypton.Toolkit;
using Crownwood.Magic.Docking;
using DalbeLix.ReportClasses;


namespace DalbeLix
    {
        public class mainForm : KryptonForm
        {
            private System.ComponentModel.IContainer components;
            /// <summary>
            /// Its GlobalPaletteMode sets the look of every Krypton control; it is written from the
            /// saved setting by loadViewState and from the style menu by changeViewState.
            /// </summary>
            private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
            private System.Windows.Forms.MenuStrip menuStrip;
            private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem classToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem enterpriseToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem metricToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem оПрограммеToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem dangerToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem enterArrangementToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem office2007blueToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem office2007SilverToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem office2007BlackToolStripMenuItem;
            private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
            private System.Windows.Forms.ToolStripMenuItem office2003ToolStripMenuItem;
            private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
            private System.Windows.Forms.ToolStripMenuItem systemToolStripMenuItem;
            private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
            private System.Windows.Forms.ToolStripMenuItem sparkleBlueToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem sparkleOrangeToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem sparklePurpleToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem entRiskToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem humanRiskToolStripMenuItem;
            private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
            private System.Windows.Forms.ToolStripMenuItem dangerHumanToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem humanArragementToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem frequencyDamageToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem humanObjectToolStripMenuItem;
            private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
            private System.Windows.Forms.ToolStripMenuItem doMenuItem;
            private System.Windows.Forms.ToolStripMenuItem entRiskAssessmentToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem humanRiskAssessmentToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem riskObjectToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem enterProcessToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem enterObjectToolStripMenuItem;
            /// <summary>
            /// Hidden until showEnterRiskTabs docks it to fill the form; it is also the docking
            /// manager's InnerControl, so docked panels are laid out around it.
            /// </summary>
            private Crownwood.Magic.Controls.TabControl mainTabControl;
            /// <summary>
            /// Welcome box, hidden in the designer; mainForm_Resize keeps it centred horizontally
            /// and a third of the way down.
            /// </summary>
            private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup hgWelcome;
            private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
            private System.Windows.Forms.PictureBox pictureBox1;
            private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel kryptonLinkLabel2;
            private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel kryptonLinkLabel1;
            private System.Windows.Forms.ToolStripMenuItem styleToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
            /// <summary>
            /// View over rADataSet.group_damage, sorted by "order". Both scale-menu refresh methods
            /// share it and overwrite its Filter with their own damage-group type before reading
            /// it.
            /// </summary>
            private System.Windows.Forms.BindingSource damageGroup_bindingSource;
            /// <summary>
            /// Receives the group_damage rows that refreshScaleRiskMenu and refreshScaleHumanMenu
            /// load through the table adapter below.
            /// </summary>
            private DalbeLix.Data.RADataSet rADataSet;
            private DalbeLix.Data.RADataSetTableAdapters.group_damageTableAdapter group_damageTableAdapter;
            private System.Windows.Forms.ToolStripMenuItem entRiskMetricToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem humanRiskMetricToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem groupDamageToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem scaleEntToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem riskMatrixToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem groupDamageHumanToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem scaleHumanToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem riskMatrixHumanToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
            private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
            private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
            private System.Windows.Forms.ToolStrip toolStrip;
            private System.Windows.Forms.ToolStripButton openProjectToolStripButton;
            private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
            private System.Windows.Forms.ToolStripButton filterPanelToolStripButton;
            private System.Windows.Forms.ToolStripButton applyFilterToolStripButton;
            private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
            private System.Windows.Forms.ToolStripButton infoToolStripButton;
            private System.Windows.Forms.ToolStripMenuItem filterToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem showfilterToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem applyFilterToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem arragmentLevelInfluenceToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem riskReestrToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem programActivityToolStripMenuItem;
            private System.Windows.Forms.ToolStripMenuItem impactToolStripMenuItem;

            /// <summary>
            /// Holds SplashScreen.Current only so mainForm_Shown can close it.
            /// </summary>
            static SplashScreen splash;

            /// <summary>
            /// Backing field of idSelectedEnterprise; assign through the property so the change
            /// event is raised.
            /// </summary>
            private string _idSelectedEnterprise;
            /// <summary>
            /// Docking manager created in the constructor after InitializeComponent, because it
            /// needs toolStrip and mainTabControl to exist.
            /// </summary>
            public DockingManager _manager;
            /// <summary>
            /// The two docking contents are null until the constructor adds them; the show and hide
            /// helpers check for null.
            /// </summary>
            private Content filterPanelContent;
            private Content helpPanelContent;
            public string _project_id;
            /// <summary>
            /// Whether filtering is on. It starts false in the constructor and flips on each
            /// applyFilter call.
            /// </summary>
            public bool _filterEnable;

            /// <summary>
            /// Disposing components also releases the Krypton manager and the binding source,
            /// because both were created with that container.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Designer-generated setup. SuspendLayout and BeginInit defer layout until every
            /// property is set, and the matching Resume and EndInit calls at the end apply it once.
            /// The Tags on the classifier items ("caption|0" or "caption|1") feed showDangerForm
            /// and showArrangementForm. The style items get Tags "0" to "4" here, but loadViewState
            /// later replaces them with the items' positions. Several items, the tab area and the
            /// welcome box start hidden.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
                this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
                this.menuStrip = new System.Windows.Forms.MenuStrip();
                this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
                this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.doMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.entRiskAssessmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.humanRiskAssessmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.classToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.entRiskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
                this.enterArrangementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.dangerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.riskObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.enterProcessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.enterObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.humanRiskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.dangerHumanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.humanObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
                this.humanArragementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.enterpriseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.metricToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.frequencyDamageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.groupDamageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.scaleEntToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.riskMatrixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.arragmentLevelInfluenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.entRiskMetricToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.humanRiskMetricToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.groupDamageHumanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.scaleHumanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.riskMatrixHumanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.filterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.showfilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.applyFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.riskReestrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.programActivityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.impactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.styleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.office2007blueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.office2007SilverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.office2007BlackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
                this.office2003ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
                this.systemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
                this.sparkleBlueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.sparkleOrangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.sparklePurpleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.оПрограммеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.mainTabControl = new Crownwood.Magic.Controls.TabControl();
                this.hgWelcome = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
                this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
                this.pictureBox1 = new System.Windows.Forms.PictureBox();
                this.kryptonLinkLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
                this.kryptonLinkLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
                this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStrip = new System.Windows.Forms.ToolStrip();
                this.openProjectToolStripButton = new System.Windows.Forms.ToolStripButton();
                this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
                this.filterPanelToolStripButton = new System.Windows.Forms.ToolStripButton();
                this.applyFilterToolStripButton = new System.Windows.Forms.ToolStripButton();
                this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
                this.infoToolStripButton = new System.Windows.Forms.ToolStripButton();
                this.damageGroup_bindingSource = new System.Windows.Forms.BindingSource(this.components);
                this.rADataSet = new DalbeLix.Data.RADataSet();
                this.group_damageTableAdapter = new DalbeLix.Data.RADataSetTableAdapters.group_damageTableAdapter();
                this.menuStrip.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.hgWelcome)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.hgWelcome.Panel)).BeginInit();
                this.hgWelcome.Panel.SuspendLayout();
                this.hgWelcome.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
                this.toolStrip.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.rADataSet)).BeginInit();
                this.SuspendLayout();
                // 
                // menuStrip
                // 
                this.menuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
                this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.doMenuItem,
                this.classToolStripMenuItem,
                this.settingsToolStripMenuItem,
                this.filterToolStripMenuItem,
                this.reportsToolStripMenuItem,
                this.viewToolStripMenuItem,
                this.helpToolStripMenuItem});
                this.menuStrip.Location = new System.Drawing.Point(0, 0);
                this.menuStrip.Name = "menuStrip";
                this.menuStrip.Size = new System.Drawing.Size(584, 24);
                this.menuStrip.TabIndex = 0;
                this.menuStrip.Text = "menuStrip1";
                // 
                // fileToolStripMenuItem
                // 
                this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.openProjectToolStripMenuItem,
                this.toolStripMenuItem6,
                this.exitToolStripMenuItem});
                this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
                this.fileToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
                this.fileToolStripMenuItem.Text = "&Проект";
                // 
                // openProjectToolStripMenuItem
                // 
                this.openProjectToolStripMenuItem.Image = global::DalbeLix.Properties.Resources.OpenProject;
                this.openProjectToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
                this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
                this.openProjectToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
                this.openProjectToolStripMenuItem.Text = "&Управление проектами";
                this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.openProjectToolStripMenuItem_Click);
                // 
                // toolStripMenuItem6
                // 
                this.toolStripMenuItem6.Name = "toolStripMenuItem6";
                this.toolStripMenuItem6.Size = new System.Drawing.Size(194, 6);
                // 
                // exitToolStripMenuItem
                // 
                this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
                this.exitToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
                this.exitToolStripMenuItem.Text = "В&ыход";
                this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
                // 
                // doMenuItem
                // 
                this.doMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.entRiskAssessmentToolStripMenuItem,
                this.humanRiskAssessmentToolStripMenuItem});
                this.doMenuItem.Name = "doMenuItem";
                this.doMenuItem.Size = new System.Drawing.Size(69, 20);
                this.doMenuItem.Text = "&Действия";
                this.doMenuItem.Visible = false;
                // 
                // entRiskAssessmentToolStripMenuItem
                // 
                this.entRiskAssessmentToolStripMenuItem.Name = "entRiskAssessmentToolStripMenuItem";
                this.entRiskAssessmentToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
                this.entRiskAssessmentToolStripMenuItem.Text = "Оценивание производственных рисков";
                this.entRiskAssessmentToolStripMenuItem.Click += new System.EventHandler(this.entRiskAssessmentToolStripMenuItem_Click);
                // 
                // humanRiskAssessmentToolStripMenuItem
                // 
                this.humanRiskAssessmentToolStripMenuItem.Enabled = false;
                this.humanRiskAssessmentToolStripMenuItem.Name = "humanRiskAssessmentToolStripMenuItem";
                this.humanRiskAssessmentToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
                this.humanRiskAssessmentToolStripMenuItem.Text = "Оценивание профессиональных рисков";
                // 
                // classToolStripMenuItem
                // 
                this.classToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.entRiskToolStripMenuItem,
                this.dangerToolStripMenuItem,
                this.riskObjectToolStripMenuItem,
                this.enterProcessToolStripMenuItem,
                this.enterObjectToolStripMenuItem,
                this.humanRiskToolStripMenuItem});
                this.classToolStripMenuItem.Name = "classToolStripMenuItem";
                this.classToolStripMenuItem.Size = new System.Drawing.Size(107, 20);
                this.classToolStripMenuItem.Text = "&Классификаторы";
                // 
                // entRiskToolStripMenuItem
                // 
                this.entRiskToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripMenuItem4,
                this.enterArrangementToolStripMenuItem});
                this.entRiskToolStripMenuItem.Name = "entRiskToolStripMenuItem";
                this.entRiskToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
                this.entRiskToolStripMenuItem.Text = "Производственные риски";
                this.entRiskToolStripMenuItem.Visible = false;
                // 
                // toolStripMenuItem4
                // 
                this.toolStripMenuItem4.Name = "toolStripMenuItem4";
                this.toolStripMenuItem4.Size = new System.Drawing.Size(189, 6);
                this.toolStripMenuItem4.Visible = false;
                // 
                // enterArrangementToolStripMenuItem
                // 
                this.enterArrangementToolStripMenuItem.Name = "enterArrangementToolStripMenuItem";
                this.enterArrangementToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
                this.enterArrangementToolStripMenuItem.Tag = "Мероприятия ПБ|0";
                this.enterArrangementToolStripMenuItem.Text = "Типовые мероприятия";
                this.enterArrangementToolStripMenuItem.Visible = false;
                this.enterArrangementToolStripMenuItem.Click += new System.EventHandler(this.arrangementToolStripMenuItem_Click);
                // 
                // dangerToolStripMenuItem
                // 
                this.dangerToolStripMenuItem.Name = "dangerToolStripMenuItem";
                this.dangerToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
                this.dangerToolStripMenuItem.Tag = "Опасности производственные|0";
                this.dangerToolStripMenuItem.Text = "Опасности";
                this.dangerToolStripMenuItem.Click += new System.EventHandler(this.dangerToolStripMenuItem_Click);
                // 
                // riskObjectToolStripMenuItem
                // 
                this.riskObjectToolStripMenuItem.Name = "riskObjectToolStripMenuItem";
                this.riskObjectToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
                this.riskObjectToolStripMenuItem.Text = "Объект риска";
                this.riskObjectToolStripMenuItem.Visible = false;
                // 
                // enterProcessToolStripMenuItem
                // 
                this.enterProcessToolStripMenuItem.Name = "enterProcessToolStripMenuItem";
                this.enterProcessToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
                this.enterProcessToolStripMenuItem.Text = "Вид деятельности, тип процесса";
                this.enterProcessToolStripMenuItem.Click += new System.EventHandler(this.enterProcessToolStripMenuItem_Click);
                // 
                // enterObjectToolStripMenuItem
                // 
                this.enterObjectToolStripMenuItem.Name = "enterObjectToolStripMenuItem";
                this.enterObjectToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
                this.enterObjectToolStripMenuItem.Text = "Тип оборудования";
                this.enterObjectToolStripMenuItem.Click += new System.EventHandler(this.enterObjectToolStripMenuItem_Click);
                // 
                // humanRiskToolStripMenuItem
                // 
                this.humanRiskToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.dangerHumanToolStripMenuItem,
                this.humanObjectToolStripMenuItem,
                this.toolStripMenuItem5,
                this.humanArragementToolStripMenuItem});
                this.humanRiskToolStripMenuItem.Name = "humanRiskToolStripMenuItem";
                this.humanRiskToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
                this.humanRiskToolStripMenuItem.Text = "Профессиональные риски";
                this.humanRiskToolStripMenuItem.Visible = false;
                // 
                // dangerHumanToolStripMenuItem
                // 
                this.dangerHumanToolStripMenuItem.Name = "dangerHumanToolStripMenuItem";
                this.dangerHumanToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
                this.dangerHumanToolStripMenuItem.Tag = "Опасности профессиональные|1";
                this.dangerHumanToolStripMenuItem.Text = "Опасности";
                this.dangerHumanToolStripMenuItem.Click += new System.EventHandler(this.dangerHumanToolStripMenuItem_Click);
                // 
                // humanObjectToolStripMenuItem
                // 
                this.humanObjectToolStripMenuItem.Name = "humanObjectToolStripMenuItem";
                this.humanObjectToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
                this.humanObjectToolStripMenuItem.Text = "Источники опасности";
                this.humanObjectToolStripMenuItem.Click += new System.EventHandler(this.humanObjectToolStripMenuItem_Click);
                // 
                // toolStripMenuItem5
                // 
                this.toolStripMenuItem5.Name = "toolStripMenuItem5";
                this.toolStripMenuItem5.Size = new System.Drawing.Size(189, 6);
                // 
                // humanArragementToolStripMenuItem
                // 
                this.humanArragementToolStripMenuItem.Name = "humanArragementToolStripMenuItem";
                this.humanArragementToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
                this.humanArragementToolStripMenuItem.Tag = "Мероприятия ОТ|1";
                this.humanArragementToolStripMenuItem.Text = "Типовые мероприятия";
                this.humanArragementToolStripMenuItem.Click += new System.EventHandler(this.humanArragementToolStripMenuItem_Click);
                // 
                // settingsToolStripMenuItem
                // 
                this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.enterpriseToolStripMenuItem,
                this.metricToolStripMenuItem});
                this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
                this.settingsToolStripMenuItem.Size = new System.Drawing.Size(74, 20);
                this.settingsToolStripMenuItem.Text = "&Настройка";
                // 
                // enterpriseToolStripMenuItem
                // 
                this.enterpriseToolStripMenuItem.Name = "enterpriseToolStripMenuItem";
                this.enterpriseToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
                this.enterpriseToolStripMenuItem.Text = "&Владельцы риска";
                this.enterpriseToolStripMenuItem.Click += new System.EventHandler(this.enterpriseToolStripMenuItem_Click);
                // 
                // metricToolStripMenuItem
                // 
                this.metricToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.frequencyDamageToolStripMenuItem,
                this.groupDamageToolStripMenuItem,
                this.scaleEntToolStripMenuItem,
                this.riskMatrixToolStripMenuItem,
                this.arragmentLevelInfluenceToolStripMenuItem,
                this.entRiskMetricToolStripMenuItem,
                this.humanRiskMetricToolStripMenuItem});
                this.metricToolStripMenuItem.Name = "metricToolStripMenuItem";
                this.metricToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
                this.metricToolStripMenuItem.Text = "&Шкалы измерений";
                // 
                // frequencyDamageToolStripMenuItem
                // 
                this.frequencyDamageToolStripMenuItem.Name = "frequencyDamageToolStripMenuItem";
                this.frequencyDamageToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
                this.frequencyDamageToolStripMenuItem.Text = "&Частота реализации опасности";
                this.frequencyDamageToolStripMenuItem.Click += new System.EventHandler(this.frequencyDamageToolStripMenuItem_Click);
                // 
                // groupDamageToolStripMenuItem
                // 
                this.groupDamageToolStripMenuItem.Name = "groupDamageToolStripMenuItem";
                this.groupDamageToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
                this.groupDamageToolStripMenuItem.Text = "&Виды ущерба";
                this.groupDamageToolStripMenuItem.Click += new System.EventHandler(this.groupDamageToolStripMenuItem_Click);
                // 
                // scaleEntToolStripMenuItem
                // 
                this.scaleEntToolStripMenuItem.Name = "scaleEntToolStripMenuItem";
                this.scaleEntToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
                this.scaleEntToolStripMenuItem.Text = "&Шкалы ущерба";
                // 
                // riskMatrixToolStripMenuItem
                // 
                this.riskMatrixToolStripMenuItem.Name = "riskMatrixToolStripMenuItem";
                this.riskMatrixToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
                this.riskMatrixToolStripMenuItem.Text = "&Матрица риска";
                this.riskMatrixToolStripMenuItem.Click += new System.EventHandler(this.riskMatrixToolStripMenuItem_Click);
                // 
                // arragmentLevelInfluenceToolStripMenuItem
                // 
                this.arragmentLevelInfluenceToolStripMenuItem.Name = "arragmentLevelInfluenceToolStripMenuItem";
                this.arragmentLevelInfluenceToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
                this.arragmentLevelInfluenceToolStripMenuItem.Text = "&Степень воздействия мероприятия";
                this.arragmentLevelInfluenceToolStripMenuItem.Click += new System.EventHandler(this.arragmentLevelInfluenceToolStripMenuItem_Click);
                // 
                // entRiskMetricToolStripMenuItem
                // 
                this.entRiskMetricToolStripMenuItem.Name = "entRiskMetricToolStripMenuItem";
                this.entRiskMetricToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
                this.entRiskMetricToolStripMenuItem.Text = "Произвоственные риски";
                this.entRiskMetricToolStripMenuItem.Visible = false;
                // 
                // humanRiskMetricToolStripMenuItem
                // 
                this.humanRiskMetricToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.groupDamageHumanToolStripMenuItem,
                this.scaleHumanToolStripMenuItem,
                this.riskMatrixHumanToolStripMenuItem});
                this.humanRiskMetricToolStripMenuItem.Name = "humanRiskMetricToolStripMenuItem";
                this.humanRiskMetricToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
                this.humanRiskMetricToolStripMenuItem.Text = "Профессиональные риски";
                this.humanRiskMetricToolStripMenuItem.Visible = false;
                // 
                // groupDamageHumanToolStripMenuItem
                // 
                this.groupDamageHumanToolStripMenuItem.Name = "groupDamageHumanToolStripMenuItem";
                this.groupDamageHumanToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
                this.groupDamageHumanToolStripMenuItem.Text = "Виды ущерба";
                this.groupDamageHumanToolStripMenuItem.Click += new System.EventHandler(this.groupDamageHumanToolStripMenuItem_Click);
                // 
                // scaleHumanToolStripMenuItem
                // 
                this.scaleHumanToolStripMenuItem.Name = "scaleHumanToolStripMenuItem";
                this.scaleHumanToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
                this.scaleHumanToolStripMenuItem.Text = "Шкалы";
                // 
                // riskMatrixHumanToolStripMenuItem
                // 
                this.riskMatrixHumanToolStripMenuItem.Name = "riskMatrixHumanToolStripMenuItem";
                this.riskMatrixHumanToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
                this.riskMatrixHumanToolStripMenuItem.Text = "Значимость риска";
                this.riskMatrixHumanToolStripMenuItem.Click += new System.EventHandler(this.riskMatrixHumanToolStripMenuItem_Click);
                // 
                // filterToolStripMenuItem
                // 
                this.filterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.showfilterToolStripMenuItem,
                this.applyFilterToolStripMenuItem});
                this.filterToolStripMenuItem.Name = "filterToolStripMenuItem";
                this.filterToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
                this.filterToolStripMenuItem.Text = "&Фильтр";
                // 
                // showfilterToolStripMenuItem
                // 
                this.showfilterToolStripMenuItem.Image = global::DalbeLix.Properties.Resources.Filter;
                this.showfilterToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.FromArgb(234, 234, 234);
                this.showfilterToolStripMenuItem.Name = "showfilterToolStripMenuItem";
                this.showfilterToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
                this.showfilterToolStripMenuItem.Text = "&showFilter";
                this.showfilterToolStripMenuItem.Click += new System.EventHandler(this.showfilterToolStripMenuItem_Click);
                // 
                // applyFilterToolStripMenuItem
                // 
                this.applyFilterToolStripMenuItem.Image = global::DalbeLix.Properties.Resources.Filter2HS;
                this.applyFilterToolStripMenuItem.Name = "applyFilterToolStripMenuItem";
                this.applyFilterToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
                this.applyFilterToolStripMenuItem.Text = "&Применить фильтр";
                this.applyFilterToolStripMenuItem.Click += new System.EventHandler(this.applyFilterToolStripMenuItem_Click);
                // 
                // reportsToolStripMenuItem
                // 
                this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.riskReestrToolStripMenuItem,
                this.programActivityToolStripMenuItem,
                this.impactToolStripMenuItem});
                this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
                this.reportsToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
                this.reportsToolStripMenuItem.Text = "&Отчеты";
                // 
                // riskReestrToolStripMenuItem
                // 
                this.riskReestrToolStripMenuItem.Name = "riskReestrToolStripMenuItem";
                this.riskReestrToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
                this.riskReestrToolStripMenuItem.Text = "&Реестр рисков";
                this.riskReestrToolStripMenuItem.Click += new System.EventHandler(this.riskReestrToolStripMenuItem_Click);
                // 
                // programActivityToolStripMenuItem
                // 
                this.programActivityToolStripMenuItem.Name = "programActivityToolStripMenuItem";
                this.programActivityToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
                this.programActivityToolStripMenuItem.Text = "&План мероприятий";
                this.programActivityToolStripMenuItem.Click += new System.EventHandler(this.programActivityToolStripMenuItem_Click);
                // 
                // impactToolStripMenuItem
                // 
                this.impactToolStripMenuItem.Name = "impactToolStripMenuItem";
                this.impactToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
                this.impactToolStripMenuItem.Text = "&Оценка воздействия";
                this.impactToolStripMenuItem.Click += new System.EventHandler(this.impactToolStripMenuItem_Click);
                // 
                // viewToolStripMenuItem
                // 
                this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.infoToolStripMenuItem,
                this.styleToolStripMenuItem});
                this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
                this.viewToolStripMenuItem.Size = new System.Drawing.Size(38, 20);
                this.viewToolStripMenuItem.Text = "&Вид";
                // 
                // infoToolStripMenuItem
                // 
                this.infoToolStripMenuItem.Image = global::DalbeLix.Properties.Resources.Information;
                this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
                this.infoToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
                this.infoToolStripMenuItem.Text = "&Информация";
                this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
                // 
                // styleToolStripMenuItem
                // 
                this.styleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.office2007blueToolStripMenuItem,
                this.office2007SilverToolStripMenuItem,
                this.office2007BlackToolStripMenuItem,
                this.toolStripMenuItem1,
                this.office2003ToolStripMenuItem,
                this.toolStripMenuItem2,
                this.systemToolStripMenuItem,
                this.toolStripMenuItem3,
                this.sparkleBlueToolStripMenuItem,
                this.sparkleOrangeToolStripMenuItem,
                this.sparklePurpleToolStripMenuItem});
                this.styleToolStripMenuItem.Name = "styleToolStripMenuItem";
                this.styleToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
                this.styleToolStripMenuItem.Text = "&Стиль";
                this.styleToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.styleToolStripMenuItem_DropDownItemClicked);
                // 
                // office2007blueToolStripMenuItem
                // 
                this.office2007blueToolStripMenuItem.Name = "office2007blueToolStripMenuItem";
                this.office2007blueToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
                this.office2007blueToolStripMenuItem.Tag = "0";
                this.office2007blueToolStripMenuItem.Text = "Office 2007 - Голубой";
                this.office2007blueToolStripMenuItem.Click += new System.EventHandler(this.office2007blueToolStripMenuItem_Click);
                // 
                // office2007SilverToolStripMenuItem
                // 
                this.office2007SilverToolStripMenuItem.Name = "office2007SilverToolStripMenuItem";
                this.office2007SilverToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
                this.office2007SilverToolStripMenuItem.Tag = "1";
                this.office2007SilverToolStripMenuItem.Text = "Office 2007 - Серый";
                this.office2007SilverToolStripMenuItem.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.office2007SilverToolStripMenuItem.Click += new System.EventHandler(this.office2007SilverToolStripMenuItem_Click);
                // 
                // office2007BlackToolStripMenuItem
                // 
                this.office2007BlackToolStripMenuItem.Name = "office2007BlackToolStripMenuItem";
                this.office2007BlackToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
                this.office2007BlackToolStripMenuItem.Tag = "2";
                this.office2007BlackToolStripMenuItem.Text = "Office 2007 - Черный";
                this.office2007BlackToolStripMenuItem.Click += new System.EventHandler(this.office2007BlackToolStripMenuItem_Click);
                // 
                // toolStripMenuItem1
                // 
                this.toolStripMenuItem1.Name = "toolStripMenuItem1";
                this.toolStripMenuItem1.Size = new System.Drawing.Size(179, 6);
                // 
                // office2003ToolStripMenuItem
                // 
                this.office2003ToolStripMenuItem.Name = "office2003ToolStripMenuItem";
                this.office2003ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
                this.office2003ToolStripMenuItem.Tag = "3";
                this.office2003ToolStripMenuItem.Text = "Office 2003";
                this.office2003ToolStripMenuItem.Click += new System.EventHandler(this.office2003ToolStripMenuItem_Click);
                // 
                // toolStripMenuItem2
                // 
                this.toolStripMenuItem2.Name = "toolStripMenuItem2";
                this.toolStripMenuItem2.Size = new System.Drawing.Size(179, 6);
                // 
                // systemToolStripMenuItem
                // 
                this.systemToolStripMenuItem.Name = "systemToolStripMenuItem";
                this.systemToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
                this.systemToolStripMenuItem.Tag = "4";
                this.systemToolStripMenuItem.Text = "Системный";
                this.systemToolStripMenuItem.Click += new System.EventHandler(this.systemToolStripMenuItem_Click);
                // 
                // toolStripMenuItem3
                // 
                this.toolStripMenuItem3.Name = "toolStripMenuItem3";
                this.toolStripMenuItem3.Size = new System.Drawing.Size(179, 6);
                // 
                // sparkleBlueToolStripMenuItem
                // 
                this.sparkleBlueToolStripMenuItem.Name = "sparkleBlueToolStripMenuItem";
                this.sparkleBlueToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
                this.sparkleBlueToolStripMenuItem.Text = "Блеск голубой";
                this.sparkleBlueToolStripMenuItem.Click += new System.EventHandler(this.sparkleBlueToolStripMenuItem_Click);
                // 
                // sparkleOrangeToolStripMenuItem
                // 
                this.sparkleOrangeToolStripMenuItem.Name = "sparkleOrangeToolStripMenuItem";
                this.sparkleOrangeToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
                this.sparkleOrangeToolStripMenuItem.Text = "Блеск оранжевый";
                this.sparkleOrangeToolStripMenuItem.Click += new System.EventHandler(this.sparkleOrangeToolStripMenuItem_Click);
                // 
                // sparklePurpleToolStripMenuItem
                // 
                this.sparklePurpleToolStripMenuItem.Name = "sparklePurpleToolStripMenuItem";
                this.sparklePurpleToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
                this.sparklePurpleToolStripMenuItem.Text = "Блеск пурпурный";
                this.sparklePurpleToolStripMenuItem.Click += new System.EventHandler(this.sparklePurpleToolStripMenuItem_Click);
                // 
                // helpToolStripMenuItem
                // 
                this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.оПрограммеToolStripMenuItem});
                this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
                this.helpToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
                this.helpToolStripMenuItem.Text = "&Справка";
                // 
                // оПрограммеToolStripMenuItem
                // 
                this.оПрограммеToolStripMenuItem.Name = "оПрограммеToolStripMenuItem";
                this.оПрограммеToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
                this.оПрограммеToolStripMenuItem.Text = "О &программе";
                this.оПрограммеToolStripMenuItem.Click += new System.EventHandler(this.оПрограммеToolStripMenuItem_Click);
                // 
                // mainTabControl
                // 
                this.mainTabControl.IDEPixelArea = true;
                this.mainTabControl.Location = new System.Drawing.Point(164, 237);
                this.mainTabControl.Name = "mainTabControl";
                this.mainTabControl.Size = new System.Drawing.Size(298, 156);
                this.mainTabControl.TabIndex = 16;
                this.mainTabControl.Visible = false;
                // 
                // hgWelcome
                // 
                this.hgWelcome.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.DockInactive;
                this.hgWelcome.HeaderVisibleSecondary = false;
                this.hgWelcome.Location = new System.Drawing.Point(164, 58);
                this.hgWelcome.MinimumSize = new System.Drawing.Size(150, 100);
                this.hgWelcome.Name = "hgWelcome";
                // 
                // hgWelcome.Panel
                // 
                this.hgWelcome.Panel.Controls.Add(this.kryptonLabel1);
                this.hgWelcome.Panel.Controls.Add(this.pictureBox1);
                this.hgWelcome.Panel.Controls.Add(this.kryptonLinkLabel2);
                this.hgWelcome.Panel.Controls.Add(this.kryptonLinkLabel1);
                this.hgWelcome.Size = new System.Drawing.Size(253, 161);
                this.hgWelcome.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
                this.hgWelcome.StateCommon.Border.Rounding = 5;
                this.hgWelcome.TabIndex = 17;
                this.hgWelcome.Text = "DalbeLix";
                this.hgWelcome.ValuesPrimary.Description = "";
                this.hgWelcome.ValuesPrimary.Heading = "DalbeLix";
                this.hgWelcome.ValuesPrimary.Image = null;
                this.hgWelcome.ValuesSecondary.Description = "";
                this.hgWelcome.ValuesSecondary.Heading = "";
                this.hgWelcome.ValuesSecondary.Image = null;
                this.hgWelcome.Visible = false;
                // 
                // kryptonLabel1
                // 
                this.kryptonLabel1.Location = new System.Drawing.Point(52, 4);
                this.kryptonLabel1.Name = "kryptonLabel1";
                this.kryptonLabel1.Size = new System.Drawing.Size(168, 54);
                this.kryptonLabel1.TabIndex = 6;
                this.kryptonLabel1.Text = "Добро пожаловать в Систему\r\nуправления рисками!\r\n\r\nВыберите ваши действия";
                this.kryptonLabel1.Values.ExtraText = "";
                this.kryptonLabel1.Values.Image = null;
                this.kryptonLabel1.Values.Text = "Добро пожаловать в Систему\r\nуправления рисками!\r\n\r\nВыберите ваши действия";
                // 
                // pictureBox1
                // 
                this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
                this.pictureBox1.Image = global::DalbeLix.Properties.Resources.ICO_new_32_1;
                this.pictureBox1.Location = new System.Drawing.Point(13, 3);
                this.pictureBox1.Name = "pictureBox1";
                this.pictureBox1.Size = new System.Drawing.Size(32, 32);
                this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
                this.pictureBox1.TabIndex = 5;
                this.pictureBox1.TabStop = false;
                // 
                // kryptonLinkLabel2
                // 
                this.kryptonLinkLabel2.Enabled = false;
                this.kryptonLinkLabel2.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
                this.kryptonLinkLabel2.Location = new System.Drawing.Point(13, 100);
                this.kryptonLinkLabel2.Name = "kryptonLinkLabel2";
                this.kryptonLinkLabel2.Size = new System.Drawing.Size(222, 16);
                this.kryptonLinkLabel2.TabIndex = 2;
                this.kryptonLinkLabel2.Text = "Оценивание профессиональных рисков";
                this.kryptonLinkLabel2.Values.ExtraText = "";
                this.kryptonLinkLabel2.Values.Image = null;
                this.kryptonLinkLabel2.Values.Text = "Оценивание профессиональных рисков";
                // 
                // kryptonLinkLabel1
                // 
                this.kryptonLinkLabel1.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
                this.kryptonLinkLabel1.Location = new System.Drawing.Point(13, 67);
                this.kryptonLinkLabel1.Name = "kryptonLinkLabel1";
                this.kryptonLinkLabel1.Size = new System.Drawing.Size(217, 16);
                this.kryptonLinkLabel1.TabIndex = 1;
                this.kryptonLinkLabel1.Text = "Оценивание производственных рисков";
                this.kryptonLinkLabel1.Values.ExtraText = "";
                this.kryptonLinkLabel1.Values.Image = null;
                this.kryptonLinkLabel1.Values.Text = "Оценивание производственных рисков";
                this.kryptonLinkLabel1.Click += new System.EventHandler(this.entRiskAssessmentToolStripMenuItem_Click);
                // 
                // toolStripMenuItem13
                // 
                this.toolStripMenuItem13.Name = "toolStripMenuItem13";
                this.toolStripMenuItem13.Size = new System.Drawing.Size(152, 22);
                this.toolStripMenuItem13.Text = "1";
                // 
                // toolStrip
                // 
                this.toolStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
                this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.openProjectToolStripButton,
                this.toolStripSeparator1,
                this.filterPanelToolStripButton,
                this.applyFilterToolStripButton,
                this.toolStripSeparator2,
                this.infoToolStripButton});
                this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
                this.toolStrip.Location = new System.Drawing.Point(0, 24);
                this.toolStrip.Name = "toolStrip";
                this.toolStrip.Size = new System.Drawing.Size(584, 25);
                this.toolStrip.TabIndex = 1;
                this.toolStrip.Text = "Инструменты";
                // 
                // openProjectToolStripButton
                // 
                this.openProjectToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.openProjectToolStripButton.Image = global::DalbeLix.Properties.Resources.OpenProject;
                this.openProjectToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
                this.openProjectToolStripButton.Name = "openProjectToolStripButton";
                this.openProjectToolStripButton.Size = new System.Drawing.Size(23, 22);
                this.openProjectToolStripButton.Text = "Открыть окно управления проектами";
                this.openProjectToolStripButton.Click += new System.EventHandler(this.openProjectToolStripMenuItem_Click);
                // 
                // toolStripSeparator1
                // 
                this.toolStripSeparator1.Name = "toolStripSeparator1";
                this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
                // 
                // filterPanelToolStripButton
                // 
                this.filterPanelToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.filterPanelToolStripButton.Image = global::DalbeLix.Properties.Resources.Filter;
                this.filterPanelToolStripButton.ImageTransparentColor = System.Drawing.Color.FromArgb(234, 234, 234);
                this.filterPanelToolStripButton.Name = "filterPanelToolStripButton";
                this.filterPanelToolStripButton.Size = new System.Drawing.Size(23, 22);
                this.filterPanelToolStripButton.Text = "Показать панель с фильтром";
                this.filterPanelToolStripButton.Click += new System.EventHandler(this.showfilterToolStripMenuItem_Click);
                // 
                // applyFilterToolStripButton
                // 
                this.applyFilterToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.applyFilterToolStripButton.Image = global::DalbeLix.Properties.Resources.Filter2HS;
                this.applyFilterToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.applyFilterToolStripButton.Name = "applyFilterToolStripButton";
                this.applyFilterToolStripButton.Size = new System.Drawing.Size(23, 22);
                this.applyFilterToolStripButton.Text = "Применить фильтр";
                this.applyFilterToolStripButton.Click += new System.EventHandler(this.applyFilterToolStripMenuItem_Click);
                // 
                // toolStripSeparator2
                // 
                this.toolStripSeparator2.Name = "toolStripSeparator2";
                this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
                // 
                // infoToolStripButton
                // 
                this.infoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.infoToolStripButton.Image = global::DalbeLix.Properties.Resources.Information;
                this.infoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.infoToolStripButton.Name = "infoToolStripButton";
                this.infoToolStripButton.Size = new System.Drawing.Size(23, 22);
                this.infoToolStripButton.Text = "Показать панель с информацией";
                this.infoToolStripButton.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
                // 
                // damageGroup_bindingSource
                // 
                this.damageGroup_bindingSource.DataMember = "group_damage";
                this.damageGroup_bindingSource.DataSource = this.rADataSet;
                this.damageGroup_bindingSource.Filter = "group_damage_type=0 and enable=true";
                this.damageGroup_bindingSource.Sort = "order";
                // 
                // rADataSet
                // 
                this.rADataSet.DataSetName = "RADataSet";
                this.rADataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
                // 
                // group_damageTableAdapter
                // 
                this.group_damageTableAdapter.ClearBeforeFill = true;
                // 
                // mainForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(584, 460);
                this.Controls.Add(this.mainTabControl);
                this.Controls.Add(this.hgWelcome);
                this.Controls.Add(this.toolStrip);
                this.Controls.Add(this.menuStrip);
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.MainMenuStrip = this.menuStrip;
                this.Name = "mainForm";
                this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                this.Text = "DalbeLix";
                this.Shown += new System.EventHandler(this.mainForm_Shown);
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
                this.Resize += new System.EventHandler(this.mainForm_Resize);
                this.menuStrip.ResumeLayout(false);
                this.menuStrip.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.hgWelcome.Panel)).EndInit();
                this.hgWelcome.Panel.ResumeLayout(false);
                this.hgWelcome.Panel.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.hgWelcome)).EndInit();
                this.hgWelcome.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
                this.toolStrip.ResumeLayout(false);
                this.toolStrip.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.rADataSet)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();
            }

            /// <summary>
            /// Id of the selected risk owner, set from the ChangingSelectedEnterprise handler.
            /// </summary>
            public string idSelectedEnterprise
            {
                get { return _idSelectedEnterprise; }
                set
                {
                    _idSelectedEnterprise = value;
                    // Raised on every assignment, including one that repeats the current value.
                    myEvents.OnChangeSelectedEnterprise(this, new EventArgs());
                }
            }


            /// <summary>
            /// Order matters here. InitializeComponent must run first so the style menu exists for
            /// loadViewState, and toolStrip and mainTabControl exist for the docking manager.
            /// </summary>
            public mainForm() : base()
            {
                InitializeComponent();
                _filterEnable = false;
                
                //подписка на события
                myEvents.ChangingSelectedEnterprise += new myEvents.ChangingSelectedEnterpriseEventHandler(myEvents_ChangingSelectedEnterprise);
                // Applies the saved palette and marks the matching style item before the form is
                // shown.
                loadViewState();
                // Location and size are restored only for the Normal state, matching
                // mainForm_FormClosing, which saves them only in that state. With StartPosition
                // set to Manual in the designer, the stored Location takes effect.
                if(Properties.Settings.Default.mainFormWindowState==FormWindowState.Normal)
                {
                    this.Location = Properties.Settings.Default.mainFormLocation;
                    this.ClientSize = Properties.Settings.Default.mainFormClientSize;
                }
                else
                    this.WindowState = Properties.Settings.Default.mainFormWindowState;
                // OuterControl and InnerControl bound where the manager places docked panels among
                // the form's controls: after the tool strip and around the tab area.
                _manager = new DockingManager(this, Crownwood.Magic.Common.VisualStyle.IDE);
                _manager.OuterControl = toolStrip;
                _manager.InnerControl = mainTabControl;
                // These two handlers keep the menu and toolbar check marks in step with panel
                // visibility, including when a panel is closed from its own caption.
                _manager.ContentHidden += new DockingManager.ContentHandler(_manager_ContentHidden);
                _manager.ContentShown += new DockingManager.ContentHandler(_manager_ContentShown);
                _manager.CaptionFont = new Font(this.Font, FontStyle.Bold);
                // Each panel takes its caption icon from the first image of its user control's
                // image list.
                helpPanelContent = _manager.Contents.Add(new helpUserControl(), "Информация");
                helpPanelContent.ImageList = ((helpUserControl)helpPanelContent.Control).imageList;
                helpPanelContent.ImageIndex = 0;
                filterPanelContent = _manager.Contents.Add(new filterUserControl(), "Фильтр");
                filterPanelContent.ImageList = ((filterUserControl)filterPanelContent.Control).imageList;
                filterPanelContent.ImageIndex = 0;
                // Only the filter panel has HideButton turned off; the help panel keeps the
                // library default.
                filterPanelContent.HideButton = false;
                try
                {
                    // Any exception while loading the saved layout, for example when no layout
                    // file exists yet, falls back to docking the filter panel on the left and the
                    // help panel at the bottom.
                    _manager.LoadConfigFromFile(DalbeLix.Properties.Settings.Default.managerConfigFileName);
                }
                catch
                {
                    _manager.AddContentWithState(filterPanelContent, Crownwood.Magic.Docking.State.DockLeft);
                    _manager.AddContentWithState(helpPanelContent, Crownwood.Magic.Docking.State.DockBottom);

                }
            }
            
            /// <summary>
            /// Returns the number of projects in the database. Any error is shown to the user and
            /// counted as 0, which makes mainForm_Shown open the project dialog instead of the risk
            /// pages.
            /// </summary>
            private Int32 projectCount()
            {
                DalbeLix.Data.RADataSetTableAdapters.QueriesTableAdapter tableAdapter = new DalbeLix.Data.RADataSetTableAdapters.QueriesTableAdapter();
                int rowscount;
                try
                {
                    // The value is read with .Value. A null result throws, which lands in the
                    // catch below and is counted as 0 after the message box.
                    rowscount = tableAdapter.getProjectCount().Value;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    rowscount = 0;
                }
                return rowscount;
            }
            private void showHelpPanel()
            {
                if (helpPanelContent != null)
                    _manager.ShowContent(helpPanelContent);
            }
            private void hideHelpPanel()
            {
                if (helpPanelContent != null)
                    _manager.HideContent(helpPanelContent);
            }

            /// <summary>
            /// The panel is identified by the type of its control. Showing the filter panel also
            /// raises the filter-changed event, so listeners can react to the panel's criteria
            /// taking part.
            /// </summary>
            void _manager_ContentShown(Content c, EventArgs cea)
            {
                if (c.Control is helpUserControl)
                {
                    infoToolStripMenuItem.Checked = true;
                    infoToolStripButton.Checked = true;
                    
                }
                if (c.Control is filterUserControl)
                {
                    showfilterToolStripMenuItem.Checked = true;
                    showfilterToolStripMenuItem.Text = "Скрыть &фильтр";
                    filterPanelToolStripButton.Checked = true;

                    myEvents.OnChangeFilterParameters(this, new EventArgs());

                }
            }
            private void showFilterPanel()
            {
                if (filterPanelContent != null)
                    _manager.ShowContent(filterPanelContent);
            }
            private void hideFilterPanel()
            {
                if (filterPanelContent != null)
                    _manager.HideContent(filterPanelContent);
            }
            /// <summary>
            /// Acts only when the setting is still false: it turns the setting on and renames the
            /// info menu item. It does not save the settings.
            /// </summary>
            private void showProjectListPanel()
            {
                if (!DalbeLix.Properties.Settings.Default.showProjectListPanel)
                {
                    DalbeLix.Properties.Settings.Default.showProjectListPanel = true;
                    infoToolStripMenuItem.Text = "Показать проекты";
                }
            }
            /// <summary>
            /// Mirror of _manager_ContentShown. Hiding the filter panel raises the filter-changed
            /// event as well, so listeners are told on both transitions.
            /// </summary>
            void _manager_ContentHidden(Content c, EventArgs cea)
            {
                if (c.Control is helpUserControl)
                { 
                    infoToolStripMenuItem.Checked = false;
                    infoToolStripButton.Checked = false;
                }
                if (c.Control is filterUserControl)
                {
                    showfilterToolStripMenuItem.Checked = false;
                    showfilterToolStripMenuItem.Text = "Показать &фильтр";
                    filterPanelToolStripButton.Checked = false;
                    myEvents.OnChangeFilterParameters(this, new EventArgs());
                }
            }
            /// <summary>
            /// The connection string is copied from the settings on each call, so a change of
            /// project takes effect here. With ClearBeforeFill set, Fill replaces the old rows. The
            /// menu is emptied first, so it stays empty when no enabled type-0 group exists. Each
            /// item's Tag is "name|group_damage_id"; for example, a row named A with id 12 gives
            /// "A|12", and showDamageScale then opens damageForm("A", "12").
            /// </summary>
            void refreshScaleRiskMenu()
            {
                group_damageTableAdapter.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
                group_damageTableAdapter.Fill(rADataSet.group_damage);
                damageGroup_bindingSource.Filter = "group_damage_type=0 and enable=true";
                scaleEntToolStripMenuItem.DropDownItems.Clear();
                if (damageGroup_bindingSource.Count < 1)
                    return;
                foreach (DataRowView ddr in damageGroup_bindingSource)
                {
                    ToolStripItem tsi = scaleEntToolStripMenuItem.DropDownItems.Add(ddr["name"].ToString());
                    tsi.Tag = ddr["name"].ToString() + "|" + ddr["group_damage_id"].ToString();
                    tsi.Click += new EventHandler(showDamageScale);
                }
            }
            /// <summary>
            /// Same as refreshScaleRiskMenu for type-1 groups. The shared binding source keeps this
            /// type-1 filter afterwards, because showEnterRiskTabs calls this method second.
            /// </summary>
            void refreshScaleHumanMenu()
            {
                group_damageTableAdapter.Connection.ConnectionString = DalbeLix.Properties.Settings.Default.RAConnectionString;
                group_damageTableAdapter.Fill(rADataSet.group_damage);
                damageGroup_bindingSource.Filter = "group_damage_type=1 and enable=true";
                scaleHumanToolStripMenuItem.DropDownItems.Clear();
                if (damageGroup_bindingSource.Count < 1)
                    return;
                foreach (DataRowView ddr in damageGroup_bindingSource)
                {
                    ToolStripItem tsi = scaleHumanToolStripMenuItem.DropDownItems.Add(ddr["name"].ToString());
                    tsi.Tag = ddr["name"].ToString() + "|" + ddr["group_damage_id"].ToString();
                    tsi.Click += new EventHandler(showDamageScale);
                }


            }
            /// <summary>
            /// Copies the new id into the property, which raises the change event through its
            /// setter.
            /// </summary>
            private void myEvents_ChangingSelectedEnterprise(object sender, myEvents.SelectedIdEventArgs ev)
            {
                this.idSelectedEnterprise = ev.newID;
            }
            /// <summary>
            /// Builds five new page controls on every call, so previous pages and their state are
            /// discarded by the Clear below. The pages are added in the order 1, 2, 3, 31, 4, so
            /// page "31" has index 3. With HideAlways, no tab headers appear, and the user cannot
            /// switch pages from a header strip.
            /// </summary>
            private void addEnterRiskPageGroup()
            {
                enterRiskPage_1 p1 = new enterRiskPage_1();
                p1.Dock = DockStyle.Fill;
                enterRiskPage_2 p2 = new enterRiskPage_2();
                p2.Dock = DockStyle.Fill;
                DalbeLix.EnterRiskPage_3.enterRiskPage_3 p3 = new DalbeLix.EnterRiskPage_3.enterRiskPage_3();
                p3.Dock = DockStyle.Fill;
                DalbeLix.EnterRiskPage_31.enterRiskPage_31 p31 = new DalbeLix.EnterRiskPage_31.enterRiskPage_31();
                p31.Dock = DockStyle.Fill;
                DalbeLix.EnterRiskPage_4.enterRiskPage_4 p4 = new DalbeLix.EnterRiskPage_4.enterRiskPage_4();
                p4.Dock = DockStyle.Fill;

                Crownwood.Magic.Controls.TabPage tp1 = new Crownwood.Magic.Controls.TabPage("1", p1);
                Crownwood.Magic.Controls.TabPage tp2 = new Crownwood.Magic.Controls.TabPage("2", p2);
                Crownwood.Magic.Controls.TabPage tp3 = new Crownwood.Magic.Controls.TabPage("3", p3);
                Crownwood.Magic.Controls.TabPage tp31 = new Crownwood.Magic.Controls.TabPage("31", p31);
                Crownwood.Magic.Controls.TabPage tp4 = new Crownwood.Magic.Controls.TabPage("4", p4);

                mainTabControl.TabPages.Clear();
                mainTabControl.TabPages.Add(tp1);
                mainTabControl.TabPages.Add(tp2);
                mainTabControl.TabPages.Add(tp3);
                mainTabControl.TabPages.Add(tp31);
                mainTabControl.TabPages.Add(tp4);
                mainTabControl.HideTabsMode = Crownwood.Magic.Controls.TabControl.HideTabsModes.HideAlways;
            }
            /// <summary>
            /// Same as addEnterRiskPageGroup, but with only the first page.
            /// </summary>
            private void addEnterRiskFirstPage()
            {
                enterRiskPage_1 p1 = new enterRiskPage_1();
                p1.Dock = DockStyle.Fill;

                Crownwood.Magic.Controls.TabPage tp1 = new Crownwood.Magic.Controls.TabPage("1", p1);
                
                mainTabControl.TabPages.Clear();
                mainTabControl.TabPages.Add(tp1);
                mainTabControl.HideTabsMode = Crownwood.Magic.Controls.TabControl.HideTabsModes.HideAlways;
            }

            private void exitToolStripMenuItem_Click(object sender, EventArgs e)
            {
                this.Close();
            }

            /// <summary>
            /// Saves the whole settings object at once, not just the palette.
            /// </summary>
            private void saveViewState(PaletteModeManager pmm)
            {
                DalbeLix.Properties.Settings.Default.viewState = pmm;
                Properties.Settings.Default.Save();
            }

            /// <summary>
            /// Each menu item's Tag becomes its position in the dropdown, counting separators.
            /// Blue, silver and black get 0, 1 and 2, Office 2003 gets 4, system gets 6, and the
            /// sparkle items get 8, 9 and 10. viewCheckedIndex uses the same positions, so it must
            /// lie within the item count; if it points at a separator, nothing is checked.
            /// </summary>
            private void loadViewState()
            {
                kryptonManager.GlobalPaletteMode = DalbeLix.Properties.Settings.Default.viewState;
                for (int i = 0; i < styleToolStripMenuItem.DropDown.Items.Count; i++)
                    if (styleToolStripMenuItem.DropDown.Items[i] is ToolStripMenuItem)
                    {
                        ToolStripMenuItem item = (ToolStripMenuItem)styleToolStripMenuItem.DropDown.Items[i];
                        item.Tag = i;
                    }
                if (styleToolStripMenuItem.DropDown.Items[DalbeLix.Properties.Settings.Default.viewCheckedIndex] is ToolStripMenuItem)
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)styleToolStripMenuItem.DropDown.Items[DalbeLix.Properties.Settings.Default.viewCheckedIndex];
                    item.Checked = true;
                }
            }

            /// <summary>
            /// Applies and persists the palette. The check mark on the menu is handled separately
            /// by styleToolStripMenuItem_DropDownItemClicked.
            /// </summary>
            private void changeViewState(PaletteModeManager pmm)
            {
                kryptonManager.GlobalPaletteMode = pmm;
                saveViewState(pmm);
            }

            private void office2007blueToolStripMenuItem_Click(object sender, EventArgs e)
            {
                changeViewState(PaletteModeManager.Office2007Blue);
            }

            private void office2007SilverToolStripMenuItem_Click(object sender, EventArgs e)
            {
                changeViewState(PaletteModeManager.Office2007Silver);
            }

            private void office2007BlackToolStripMenuItem_Click(object sender, EventArgs e)
            {
                changeViewState(PaletteModeManager.Office2007Black);
            }

            private void office2003ToolStripMenuItem_Click(object sender, EventArgs e)
            {
                changeViewState(PaletteModeManager.ProfessionalOffice2003);
            }

            private void systemToolStripMenuItem_Click(object sender, EventArgs e)
            {
                changeViewState(PaletteModeManager.ProfessionalSystem);
            }

            private void enterpriseToolStripMenuItem_Click(object sender, EventArgs e)
            {
                enterpriseForm epfrm = new enterpriseForm();
                epfrm.ShowDialog();

            }

            /// <summary>
            /// The clicked item's Tag decides caption and type; see showArrangementForm.
            /// </summary>
            private void arrangementToolStripMenuItem_Click(object sender, EventArgs e)
            {
                showArrangementForm(sender);
            }
            private void sparkleBlueToolStripMenuItem_Click(object sender, EventArgs e)
            {
                changeViewState(PaletteModeManager.SparkleBlue);
            }

            private void sparkleOrangeToolStripMenuItem_Click(object sender, EventArgs e)
            {
                changeViewState(PaletteModeManager.SparkleOrange);
            }

            private void sparklePurpleToolStripMenuItem_Click(object sender, EventArgs e)
            {
                changeViewState(PaletteModeManager.SparklePurple);
            }

            /// <summary>
            /// Both danger items share showDangerForm. Their Tags differ in the suffix after '|', 0
            /// for one and 1 for the other.
            /// </summary>
            private void dangerToolStripMenuItem_Click(object sender, EventArgs e)
            {
                showDangerForm(sender);
            }

            private void dangerHumanToolStripMenuItem_Click(object sender, EventArgs e)
            {
                showDangerForm(sender);
            }

           

                private void toolStripButton3_Click(object sender, EventArgs e)
            {
            }

            private void toolStripButton4_Click(object sender, EventArgs e)
            {
            }

            private void humanArragementToolStripMenuItem_Click(object sender, EventArgs e)
            {
                showArrangementForm(sender);
            }
            /// <summary>
            /// Splits the Tag at its first '|': the text before it becomes the caption and the rest
            /// becomes the value. A Tag without '|' makes IndexOf return -1, and Substring then
            /// throws. Any later '|' stays in the value.
            /// </summary>
            private void showDamageScale(object sender, EventArgs e)
            {
                string fullTag;
                string text;
                string value;
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                fullTag = item.Tag.ToString();
                text = fullTag.Substring(0, fullTag.IndexOf('|'));
                value = fullTag.Substring(fullTag.IndexOf('|') + 1);
                DalbeLix.Metrics.Damage.damageForm dForm = new DalbeLix.Metrics.Damage.damageForm(text, value);
                dForm.ShowDialog();
            }
            /// <summary>
            /// Same parsing as showDamageScale. For example, "Опасности профессиональные|1" opens
            /// dangerForm with that caption and "1".
            /// </summary>
            private void showDangerForm(object sender)
            {
                string fullTag;
                string text;
                string value;
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                fullTag = item.Tag.ToString();
                text = fullTag.Substring(0, fullTag.IndexOf('|'));
                value = fullTag.Substring(fullTag.IndexOf('|') + 1);
                DalbeLix.classTools.dangerForm dForm = new DalbeLix.classTools.dangerForm(text, value);
                dForm.ShowDialog();
            }
            /// <summary>
            /// Same parsing. For example, "Мероприятия ОТ|1" opens arrangementForm("Мероприятия
            /// ОТ", "1").
            /// </summary>
            private void showArrangementForm(object sender)
            {
                string fullTag;
                string text;
                string value;
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                fullTag = item.Tag.ToString();
                text = fullTag.Substring(0, fullTag.IndexOf('|'));
                value = fullTag.Substring(fullTag.IndexOf('|') + 1);
                DalbeLix.classTools.arrangementForm aForm = new DalbeLix.classTools.arrangementForm(text, value);
                aForm.ShowDialog();

            }

            private void frequencyDamageToolStripMenuItem_Click(object sender, EventArgs e)
            {
                DalbeLix.Metrics.frequencyForm fForm = new DalbeLix.Metrics.frequencyForm();
                fForm.ShowDialog();

            }

            private void humanObjectToolStripMenuItem_Click(object sender, EventArgs e)
            {
                DalbeLix.classTools.dangerSourceForm dForm = new DalbeLix.classTools.dangerSourceForm();
                dForm.ShowDialog();

            }

            private void оПрограммеToolStripMenuItem_Click(object sender, EventArgs e)
            {
                aboutForm aForm = new aboutForm();
                aForm.ShowDialog();

            }

            private void enterProcessToolStripMenuItem_Click(object sender, EventArgs e)
            {
                DalbeLix.classTools.processForm fForm = new DalbeLix.classTools.processForm();
                fForm.ShowDialog();

            }

            private void enterObjectToolStripMenuItem_Click(object sender, EventArgs e)
            {
                DalbeLix.classTools.equipmentForm fForm = new DalbeLix.classTools.equipmentForm();
                fForm.ShowDialog();
            }
            /// <summary>
            /// Does nothing when this action is already selected; otherwise clears the checks on
            /// every item under the actions menu before marking this one, so at most one action
            /// appears selected.
            /// </summary>
            private void entRiskAssessmentToolStripMenuItem_Click( object sender, EventArgs e )
            {
                // Clicking the menu item or the welcome link a second time therefore does not
                // rebuild the pages.
                if ( entRiskAssessmentToolStripMenuItem.Checked )
                    return;
                // The foreach casts each entry to ToolStripMenuItem, so this submenu must hold
                // only menu items and no separators.
                foreach ( ToolStripMenuItem tsmi in doMenuItem.DropDownItems)
                    tsmi.Checked = false;
                    
                entRiskAssessmentToolStripMenuItem.Checked = true;
                showEnterRiskTabs();
            }
            /// <summary>
            /// Shows the tab area, refreshes the caption and both scale menus from the database,
            /// then builds the group of risk pages anew, so they read the current project.
            /// </summary>
            public void showEnterRiskTabs()
            {
                this.mainTabControl.Dock = DockStyle.Fill;
                this.mainTabControl.Visible = true;
                showProjectNameInCaption();
                this.refreshScaleRiskMenu();
                this.refreshScaleHumanMenu();
                addEnterRiskPageGroup();
                // The filter panel re-reads the risk owners of the project now current.
                myEvents.OnChangeSelectedProject(this, EventArgs.Empty);
            }
            /// <summary>
            /// The caption changes only when a project name is stored; otherwise it keeps its
            /// current text. For example, DalbeLix_Name "X" and project "P" give "X - P".
            /// </summary>
            public void showProjectNameInCaption()
            {
                if (DalbeLix.Properties.Settings.Default.projectName != null && DalbeLix.Properties.Settings.Default.projectName != "")
                {
                    this.Text = DalbeLix.Properties.Settings.Default.DalbeLix_Name + " - " + Properties.Settings.Default.projectName;
                }
            }

        /// <summary>
        /// Location and size are stored only in the Normal state, so maximized bounds never
        /// overwrite them. A Minimized state is never stored, so the previous state is kept. For
        /// example, closing while maximized keeps the last normal bounds and stores Maximized, and
        /// the constructor then restores only the state. The layout file is written before the
        /// settings are saved.
        /// </summary>
        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                DalbeLix.Properties.Settings.Default.mainFormLocation = this.Location;
                DalbeLix.Properties.Settings.Default.mainFormClientSize = this.ClientSize;
            }
            if (this.WindowState != FormWindowState.Minimized)
                DalbeLix.Properties.Settings.Default.mainFormWindowState = this.WindowState;
            _manager.SaveConfigToFile(Properties.Settings.Default.managerConfigFileName);
            DalbeLix.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Separators are skipped. Every style item is unchecked before the clicked one is checked,
        /// so exactly one item carries the mark. Its Tag, a dropdown position set by loadViewState,
        /// goes to viewCheckedIndex in memory; saveViewState or mainForm_FormClosing writes it to
        /// disk.
        /// </summary>
        private void styleToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            
            if (e.ClickedItem is ToolStripMenuItem)
            {
                for (int i = 0; i < styleToolStripMenuItem.DropDown.Items.Count; i++)
                    if (styleToolStripMenuItem.DropDown.Items[i] is ToolStripMenuItem)
                    {
                        ToolStripMenuItem item = (ToolStripMenuItem)styleToolStripMenuItem.DropDown.Items[i];
                        item.Checked = false;
                    }
                ToolStripMenuItem childItem = (ToolStripMenuItem)e.ClickedItem;
                childItem.Checked = true;
                DalbeLix.Properties.Settings.Default.viewCheckedIndex = Convert.ToInt32(childItem.Tag);
            }
        }

        

        /// <summary>
        /// Asks listeners of the refresh-enterprise-list event to reload.
        /// </summary>
        private void buttonSpecHeaderGroup2_Click(object sender, EventArgs e)
        {
            myEvents.OnRefreshEnterpriseList(this, new EventArgs());
        }

        /// <summary>
        /// The argument 0 is the same group type that refreshScaleRiskMenu filters on. After the
        /// dialog closes, that menu is rebuilt so groups added or renamed there appear.
        /// </summary>
        private void groupDamageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DalbeLix.Metrics.groupDamageForm gdForm = new DalbeLix.Metrics.groupDamageForm(0);
            gdForm.ShowDialog();
            refreshScaleRiskMenu();

        }

        /// <summary>
        /// 0 belongs to the production-risk matrix; riskMatrixHumanToolStripMenuItem_Click passes 1
        /// for the occupational one.
        /// </summary>
        private void riskMatrixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DalbeLix.Metrics.riskLevelForm rlForm = new DalbeLix.Metrics.riskLevelForm(0);
            rlForm.ShowDialog();
        }

        private void riskMatrixHumanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DalbeLix.Metrics.riskLevelForm rlForm = new DalbeLix.Metrics.riskLevelForm(1);
            rlForm.ShowDialog();

        }

        /// <summary>
        /// Same as groupDamageToolStripMenuItem_Click for type 1 groups and the occupational scale menu.
        /// </summary>
        private void groupDamageHumanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DalbeLix.Metrics.groupDamageForm gdForm = new DalbeLix.Metrics.groupDamageForm(1);
            gdForm.ShowDialog();
            refreshScaleHumanMenu();
        }
        /// <summary>
        /// Shared by the menu item and the toolbar button. It toggles on the panel's current
        /// visibility, and the check marks follow through _manager_ContentShown and
        /// _manager_ContentHidden rather than here.
        /// </summary>
        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!helpPanelContent.Visible)
                {
                    showHelpPanel();
                }
                else
                {
                    hideHelpPanel();
                }
            }
            catch (Exception eRun)
            {
                throw new Exception(eRun.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Shared by the menu item and the toolbar button. Settings are saved first, the wait
        /// cursor shows while the dialog is created, and the cursor is reset in finally however the
        /// dialog ends.
        /// </summary>
        private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Save();
            try
            {
                this.Cursor = Cursors.WaitCursor;

                projectMainForm projectForm = new projectMainForm();
                projectForm.ShowDialog();
            }
            catch (Exception eRun)
            {
                throw new Exception(eRun.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Uses integer division. For example, a 584x460 client area and a 253x161 box give x =
        /// 331/2 = 165 and y = 299/3 = 99.
        /// </summary>
        private void mainForm_Resize(object sender, EventArgs e)
        {
            Control parent = this.hgWelcome.Parent;
            hgWelcome.Location = new System.Drawing.Point((parent.ClientSize.Width - this.hgWelcome.Width) / 2, (parent.ClientSize.Height - this.hgWelcome.Height) / 3);
        }

        /// <summary>
        /// Shared by the menu item and the toolbar button. The toggle follows the panel's
        /// visibility, and the item's check mark and text are set by the docking event handlers.
        /// </summary>
        private void showfilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                
                if (!filterPanelContent.Visible)
                {
                    showFilterPanel();
                 }
                else
                {
                    hideFilterPanel();
                    
                }
            }
            catch (Exception eRun)
            {
                throw new Exception(eRun.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Wait cursor around applyFilter; the cursor is reset in finally.
        /// </summary>
        private void applyFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                applyFilter();
                
            }
            catch (Exception eRun)
            {
                throw new Exception(eRun.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Each call flips the flag. The first call turns it from false to true and checks both the
        /// menu item and the button; the second call turns it back. The event is raised on both
        /// transitions.
        /// </summary>
        private void applyFilter()
        {
            _filterEnable = !_filterEnable;
            applyFilterToolStripMenuItem.Checked = _filterEnable;
            applyFilterToolStripButton.Checked = _filterEnable;
            myEvents.OnChangeFilterParameters(this, new EventArgs());
            

        }

        private void arragmentLevelInfluenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DalbeLix.Metrics.arragmentLevelInfluenceForm alForm=new DalbeLix.Metrics.arragmentLevelInfluenceForm();
            alForm.ShowDialog();
        }
        
        /// <summary>
        /// Runs once the form is on screen (under Mono a Show() called from Load does not map the
        /// window, which then stays blank behind the dialog), so the splash is closed only then.
        /// With no projects, or none opened yet (its pages could not be read), the project dialog
        /// opens modally over this form, and the application quits if that dialog reports
        /// _isCloseApplication.
        /// </summary>
        private void mainForm_Shown(object sender, EventArgs e)
        {
            splash = SplashScreen.Current;
            splash.CloseSplashScreen();
            // projectCount is evaluated before the connection-string test, so the query always
            // runs; if it fails, its message box appears before the project dialog.
            if (projectCount() == 0 || DalbeLix.Properties.Settings.Default.RAConnectionString == "")
            {
                projectMainForm frm = new projectMainForm();
                // Passing this as owner keeps the dialog above the main form.
                frm.ShowDialog(this);
                if (frm._isCloseApplication)
                    Application.Exit();
            }
            else
                showEnterRiskTabs();
      }

        /// <summary>
        /// Each report handler shows the wait cursor while the report is built. Any exception is
        /// shown with its message and stack trace instead of propagating, and the cursor is reset
        /// in finally.
        /// </summary>
        private void impactToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DalbeLix.ReportClasses.ImpactReport r = new ImpactReport();
                r.makeImpactReport();
            }
            catch (Exception eRun)
            {
                MessageBox.Show(eRun.Message+"\n\r"+eRun.StackTrace, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                
            }
            
        }

        /// <summary>
        /// Same pattern as impactToolStripMenuItem_Click, for the activity-plan report.
        /// </summary>
        private void programActivityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DalbeLix.ReportClasses.ProgramActivityReport r = new ProgramActivityReport();
                r.makeProgramActivityReport();
            }
            catch (Exception eRun)
            {
                MessageBox.Show(eRun.Message + "\n\r" + eRun.StackTrace, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                
            }
        }

        
                     
        /// <summary>
        /// Same pattern as impactToolStripMenuItem_Click, for the risk-register report.
        /// </summary>
        private void riskReestrToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DalbeLix.ReportClasses.RiskReestrReport r = new RiskReestrReport();
                r.makeRiskReestrReport();
            }
            catch (Exception eRun)
            {
                MessageBox.Show(eRun.Message + "\n\r" + eRun.StackTrace, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                
            }
        }

       
    }
}
