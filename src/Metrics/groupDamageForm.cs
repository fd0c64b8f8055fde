/*
 * Shows the group_damage rows of one damage type in a grid, sorted by their order column. Load
 * fills the dataset first, and the constructor narrows the filter to the requested type. The up
 * and down handlers swap the order values of two adjacent rows in the dataset only. Nothing
 * reaches the database until OK calls Update, raises the damage-list change event and closes the
 * form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;

namespace DalbeLix.Metrics
{
	public class groupDamageForm : KryptonForm
	{
		private IContainer components;

		private KryptonPanel kryptonPanel1;

		private KryptonButton okButton;

		private KryptonButton cancelButton;

		/// <summary>
		/// Links the grid and the navigator to the group_damage table, so the constructor's filter
		/// and the sort by order decide which rows are visible and in what sequence.
		/// </summary>
		private BindingSource bindingSource;

		private RADataSet rADataSet;

		private group_damageTableAdapter group_damageTableAdapter;

		private BindingNavigator bindingNavigator1;

		private ToolStripButton bindingNavigatorAddNewItem;

		private ToolStripLabel bindingNavigatorCountItem;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton bindingNavigatorMoveFirstItem;

		private ToolStripButton bindingNavigatorMovePreviousItem;

		private ToolStripSeparator bindingNavigatorSeparator;

		private ToolStripTextBox bindingNavigatorPositionItem;

		private ToolStripSeparator bindingNavigatorSeparator1;

		private ToolStripButton bindingNavigatorMoveNextItem;

		private ToolStripButton bindingNavigatorMoveLastItem;

		private ToolStripSeparator bindingNavigatorSeparator2;

		private ToolStripButton deleteToolStripButton;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripButton upToolStripButton;

		private ToolStripButton downToolStripButton;

		private KryptonDataGridView kryptonDataGridView1;

		private KryptonBorderEdge kryptonBorderEdge1;

		private ToolStripButton toolStripButton1;

		private DataGridViewTextBoxColumn group_damage_id;

		private DataGridViewTextBoxColumn order;

		private KryptonDataGridViewCheckBoxColumn used;

		private DataGridViewTextBoxColumn name;

		private DataGridViewTextBoxColumn code;

		private DataGridViewTextBoxColumn weight;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The hidden group_damage_id column must keep that name, because the up and down handlers
		/// read the row key from it to find the dataset row.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(groupDamageForm));
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			this.kryptonPanel1 = new KryptonPanel();
			this.kryptonBorderEdge1 = new KryptonBorderEdge();
			this.okButton = new KryptonButton();
			this.cancelButton = new KryptonButton();
			this.bindingNavigator1 = new BindingNavigator(this.components);
			this.bindingNavigatorAddNewItem = new ToolStripButton();
			this.bindingSource = new BindingSource(this.components);
			this.rADataSet = new RADataSet();
			this.bindingNavigatorCountItem = new ToolStripLabel();
			this.toolStripButton1 = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.bindingNavigatorMoveFirstItem = new ToolStripButton();
			this.bindingNavigatorMovePreviousItem = new ToolStripButton();
			this.bindingNavigatorSeparator = new ToolStripSeparator();
			this.bindingNavigatorPositionItem = new ToolStripTextBox();
			this.bindingNavigatorSeparator1 = new ToolStripSeparator();
			this.bindingNavigatorMoveNextItem = new ToolStripButton();
			this.bindingNavigatorMoveLastItem = new ToolStripButton();
			this.bindingNavigatorSeparator2 = new ToolStripSeparator();
			this.deleteToolStripButton = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.upToolStripButton = new ToolStripButton();
			this.downToolStripButton = new ToolStripButton();
			this.kryptonDataGridView1 = new KryptonDataGridView();
			this.group_damage_id = new DataGridViewTextBoxColumn();
			this.order = new DataGridViewTextBoxColumn();
			this.used = new KryptonDataGridViewCheckBoxColumn();
			this.name = new DataGridViewTextBoxColumn();
			this.code = new DataGridViewTextBoxColumn();
			this.weight = new DataGridViewTextBoxColumn();
			this.group_damageTableAdapter = new group_damageTableAdapter();
			((ISupportInitialize)this.kryptonPanel1).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			((ISupportInitialize)this.bindingNavigator1).BeginInit();
			this.bindingNavigator1.SuspendLayout();
			((ISupportInitialize)this.rADataSet).BeginInit();
			((ISupportInitialize)this.kryptonDataGridView1).BeginInit();
			base.SuspendLayout();
			this.kryptonPanel1.Controls.Add(this.kryptonBorderEdge1);
			this.kryptonPanel1.Controls.Add(this.okButton);
			this.kryptonPanel1.Controls.Add(this.cancelButton);
			this.kryptonPanel1.Dock = DockStyle.Bottom;
			this.kryptonPanel1.Location = new Point(0, 280);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.PaletteMode = PaletteMode.Global;
			this.kryptonPanel1.PanelBackStyle = PaletteBackStyle.PanelAlternate;
			this.kryptonPanel1.Size = new Size(493, 50);
			this.kryptonPanel1.TabIndex = 8;
			this.kryptonBorderEdge1.BorderStyle = PaletteBorderStyle.HeaderPrimary;
			this.kryptonBorderEdge1.Dock = DockStyle.Top;
			this.kryptonBorderEdge1.Location = new Point(0, 0);
			this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
			this.kryptonBorderEdge1.PaletteMode = PaletteMode.Global;
			this.kryptonBorderEdge1.Size = new Size(493, 1);
			this.kryptonBorderEdge1.TabIndex = 4;
			this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
			this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.okButton.ButtonStyle = ButtonStyle.Standalone;
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(295, 13);
			this.okButton.Name = "okButton";
			this.okButton.PaletteMode = PaletteMode.Global;
			this.okButton.Size = new Size(90, 25);
			this.okButton.TabIndex = 3;
			this.okButton.Text = "ОК";
			this.okButton.Values.ExtraText = "";
			this.okButton.Values.Image = null;
			this.okButton.Values.ImageStates.ImageCheckedNormal = null;
			this.okButton.Values.ImageStates.ImageCheckedPressed = null;
			this.okButton.Values.ImageStates.ImageCheckedTracking = null;
			this.okButton.Values.Text = "ОК";
			this.okButton.Click += new EventHandler(this.okButton_Click);
			this.cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.cancelButton.ButtonStyle = ButtonStyle.Standalone;
			this.cancelButton.CausesValidation = false;
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(391, 13);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.PaletteMode = PaletteMode.Global;
			this.cancelButton.Size = new Size(90, 25);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Отмена";
			this.cancelButton.Values.ExtraText = "";
			this.cancelButton.Values.Image = null;
			this.cancelButton.Values.ImageStates.ImageCheckedNormal = null;
			this.cancelButton.Values.ImageStates.ImageCheckedPressed = null;
			this.cancelButton.Values.ImageStates.ImageCheckedTracking = null;
			this.cancelButton.Values.Text = "Отмена";
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			this.bindingNavigator1.AddNewItem = this.bindingNavigatorAddNewItem;
			this.bindingNavigator1.BindingSource = this.bindingSource;
			this.bindingNavigator1.CountItem = this.bindingNavigatorCountItem;
			this.bindingNavigator1.DeleteItem = null;
			this.bindingNavigator1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.bindingNavigator1.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripButton1,
				this.bindingNavigatorAddNewItem,
				this.toolStripSeparator1,
				this.bindingNavigatorMoveFirstItem,
				this.bindingNavigatorMovePreviousItem,
				this.bindingNavigatorSeparator,
				this.bindingNavigatorPositionItem,
				this.bindingNavigatorCountItem,
				this.bindingNavigatorSeparator1,
				this.bindingNavigatorMoveNextItem,
				this.bindingNavigatorMoveLastItem,
				this.bindingNavigatorSeparator2,
				this.deleteToolStripButton,
				this.toolStripSeparator2,
				this.upToolStripButton,
				this.downToolStripButton
			});
			this.bindingNavigator1.Location = new Point(0, 0);
			this.bindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
			this.bindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
			this.bindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
			this.bindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
			this.bindingNavigator1.Name = "bindingNavigator1";
			this.bindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
			this.bindingNavigator1.Size = new Size(493, 25);
			this.bindingNavigator1.TabIndex = 10;
			this.bindingNavigator1.Text = "bindingNavigator1";
			this.bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorAddNewItem.Image = (Image)componentResourceManager.GetObject("bindingNavigatorAddNewItem.Image");
			this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
			this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorAddNewItem.Size = new Size(23, 22);
			this.bindingNavigatorAddNewItem.Text = "Добавить";
			this.bindingNavigatorAddNewItem.Visible = false;
			this.bindingSource.DataMember = "group_damage";
			this.bindingSource.DataSource = this.rADataSet;
			this.bindingSource.Filter = "group_damage_type=0";
			this.bindingSource.Sort = "order";
			this.rADataSet.DataSetName = "RADataSet";
			this.rADataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
			this.bindingNavigatorCountItem.Size = new Size(33, 22);
			this.bindingNavigatorCountItem.Text = "of {0}";
			this.bindingNavigatorCountItem.ToolTipText = "Всего записей";
			this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Enabled = false;
			this.toolStripButton1.Image = Properties.Resources.Edit;
			this.toolStripButton1.ImageTransparentColor = Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new Size(23, 22);
			this.toolStripButton1.Text = "Изменить";
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 25);
			this.toolStripSeparator1.Visible = false;
			this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveFirstItem.Image = (Image)componentResourceManager.GetObject("bindingNavigatorMoveFirstItem.Image");
			this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
			this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveFirstItem.Size = new Size(23, 22);
			this.bindingNavigatorMoveFirstItem.Text = "Первая";
			this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMovePreviousItem.Image = (Image)componentResourceManager.GetObject("bindingNavigatorMovePreviousItem.Image");
			this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
			this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMovePreviousItem.Size = new Size(23, 22);
			this.bindingNavigatorMovePreviousItem.Text = "Предыдущая";
			this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
			this.bindingNavigatorSeparator.Size = new Size(6, 25);
			this.bindingNavigatorPositionItem.AccessibleName = "Position";
			this.bindingNavigatorPositionItem.AutoSize = false;
			this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
			this.bindingNavigatorPositionItem.Size = new Size(50, 21);
			this.bindingNavigatorPositionItem.Text = "0";
			this.bindingNavigatorPositionItem.ToolTipText = "Текущая строка";
			this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
			this.bindingNavigatorSeparator1.Size = new Size(6, 25);
			this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveNextItem.Image = (Image)componentResourceManager.GetObject("bindingNavigatorMoveNextItem.Image");
			this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
			this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveNextItem.Size = new Size(23, 22);
			this.bindingNavigatorMoveNextItem.Text = "Следующая";
			this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveLastItem.Image = (Image)componentResourceManager.GetObject("bindingNavigatorMoveLastItem.Image");
			this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
			this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveLastItem.Size = new Size(23, 22);
			this.bindingNavigatorMoveLastItem.Text = "Последняя";
			this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
			this.bindingNavigatorSeparator2.Size = new Size(6, 25);
			this.deleteToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.deleteToolStripButton.Image = Properties.Resources.delete;
			this.deleteToolStripButton.ImageTransparentColor = Color.Magenta;
			this.deleteToolStripButton.Name = "deleteToolStripButton";
			this.deleteToolStripButton.Size = new Size(23, 22);
			this.deleteToolStripButton.Text = "Удалить";
			this.deleteToolStripButton.Visible = false;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 25);
			this.toolStripSeparator2.Visible = false;
			this.upToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.upToolStripButton.Image = Properties.Resources.FillUpHS;
			this.upToolStripButton.ImageTransparentColor = Color.Black;
			this.upToolStripButton.Name = "upToolStripButton";
			this.upToolStripButton.Size = new Size(23, 22);
			this.upToolStripButton.Text = "toolStripButton1";
			this.upToolStripButton.ToolTipText = "Переместить вверх";
			this.upToolStripButton.Visible = false;
			this.upToolStripButton.Click += new EventHandler(this.upToolStripButton_Click);
			this.downToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.downToolStripButton.Image = Properties.Resources.FillDownHS;
			this.downToolStripButton.ImageTransparentColor = Color.Black;
			this.downToolStripButton.Name = "downToolStripButton";
			this.downToolStripButton.Size = new Size(23, 22);
			this.downToolStripButton.Text = "toolStripButton2";
			this.downToolStripButton.ToolTipText = "Переместить вниз";
			this.downToolStripButton.Visible = false;
			this.downToolStripButton.Click += new EventHandler(this.downToolStripButton_Click);
			this.kryptonDataGridView1.AllowUserToAddRows = false;
			this.kryptonDataGridView1.AllowUserToDeleteRows = false;
			this.kryptonDataGridView1.AutoGenerateColumns = false;
			this.kryptonDataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.kryptonDataGridView1.Columns.AddRange(new DataGridViewColumn[]
			{
				this.group_damage_id,
				this.order,
				this.used,
				this.name,
				this.code,
				this.weight
			});
			this.kryptonDataGridView1.DataSource = this.bindingSource;
			this.kryptonDataGridView1.Dock = DockStyle.Fill;
			this.kryptonDataGridView1.GridStyles.Style = DataGridViewStyle.List;
			this.kryptonDataGridView1.GridStyles.StyleBackground = PaletteBackStyle.GridBackgroundList;
			this.kryptonDataGridView1.GridStyles.StyleColumn = GridStyle.List;
			this.kryptonDataGridView1.GridStyles.StyleDataCells = GridStyle.List;
			this.kryptonDataGridView1.GridStyles.StyleRow = GridStyle.List;
			this.kryptonDataGridView1.Location = new Point(0, 25);
			this.kryptonDataGridView1.MultiSelect = false;
			this.kryptonDataGridView1.Name = "kryptonDataGridView1";
			this.kryptonDataGridView1.PaletteMode = PaletteMode.Global;
			this.kryptonDataGridView1.RowHeadersWidth = 25;
			this.kryptonDataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.kryptonDataGridView1.Size = new Size(493, 255);
			this.kryptonDataGridView1.StateCommon.BackStyle = PaletteBackStyle.GridBackgroundList;
			this.kryptonDataGridView1.TabIndex = 11;
			this.group_damage_id.DataPropertyName = "group_damage_id";
			this.group_damage_id.HeaderText = "group_damage_id";
			this.group_damage_id.Name = "group_damage_id";
			this.group_damage_id.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.group_damage_id.Visible = false;
			this.order.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.order.DataPropertyName = "order";
			this.order.HeaderText = "№ п/п";
			this.order.Name = "order";
			this.order.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.order.Width = 48;
			this.used.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.used.DataPropertyName = "enable";
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.NullValue = false;
			this.used.DefaultCellStyle = dataGridViewCellStyle;
			this.used.FalseValue = null;
			this.used.HeaderText = "Оценивать";
			this.used.IndeterminateValue = null;
			this.used.Name = "used";
			this.used.ReadOnly = true;
			this.used.TrueValue = null;
			this.used.Width = 72;
			this.name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.name.DataPropertyName = "name";
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.name.DefaultCellStyle = dataGridViewCellStyle2;
			this.name.HeaderText = "Вид ущерба";
			this.name.Name = "name";
			this.name.ReadOnly = true;
			this.name.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.code.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.code.DataPropertyName = "code";
			this.code.HeaderText = "Код";
			this.code.Name = "code";
			this.code.ReadOnly = true;
			this.code.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.code.Width = 36;
			this.weight.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.weight.DataPropertyName = "weight";
			this.weight.HeaderText = "Вес";
			this.weight.Name = "weight";
			this.weight.ReadOnly = true;
			this.weight.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.weight.Width = 36;
			this.group_damageTableAdapter.ClearBeforeFill = true;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(493, 330);
			base.Controls.Add(this.kryptonDataGridView1);
			base.Controls.Add(this.bindingNavigator1);
			base.Controls.Add(this.kryptonPanel1);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "groupDamageForm";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Виды ущерба";
			base.Load += new EventHandler(this.groupDamageForm_Load);
			((ISupportInitialize)this.kryptonPanel1).EndInit();
			this.kryptonPanel1.ResumeLayout(false);
			this.kryptonPanel1.PerformLayout();
			((ISupportInitialize)this.bindingNavigator1).EndInit();
			this.bindingNavigator1.ResumeLayout(false);
			this.bindingNavigator1.PerformLayout();
			((ISupportInitialize)this.rADataSet).EndInit();
			((ISupportInitialize)this.kryptonDataGridView1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// The title changes only for damage types 0 and 1; any other value keeps the designer
		/// title. The filter is replaced for every value.
		/// </summary>
		public groupDamageForm(int damageType)
		{
			this.InitializeComponent();
			if (damageType != 0)
			{
				if (damageType == 1)
				{
					this.Text = "Виды профессионального ущерба";
				}
			}
			else
			{
				this.Text = "Виды ущерба";
			}
			this.bindingSource.Filter = "group_damage_type=" + damageType.ToString();
		}

		private void groupDamageForm_Load(object sender, EventArgs e)
		{
			// The connection string comes from settings and must be set before Fill. Since
			// ClearBeforeFill is true, Fill empties the table first.
			this.group_damageTableAdapter.Connection.ConnectionString = global::DalbeLix.Properties.Settings.Default.RAConnectionString;
			this.group_damageTableAdapter.Fill(this.rADataSet.group_damage);
		}

		/// <summary>
		/// Row index i swaps with row i-1. For example, at index 2 the selected row gets order 2
		/// and the row above gets order 3, and the sort then re-sequences the grid. The new values
		/// match the rows' positions when each visible row's order equals its index plus one.
		/// </summary>
		private void upToolStripButton_Click(object sender, EventArgs e)
		{
			bool noRowToSwap = this.kryptonDataGridView1.SelectedRows == null || this.kryptonDataGridView1.SelectedRows.Count == 0 || this.kryptonDataGridView1.SelectedRows[0].Index == 0;
			if (!noRowToSwap)
			{
				RADataSet.group_damageRow selectedRow = this.rADataSet.group_damage.FindBygroup_damage_id(myFunctions.ObjectToGuid(this.kryptonDataGridView1.SelectedRows[0].Cells["group_damage_id"].Value));
				int selectedIndex = this.kryptonDataGridView1.SelectedRows[0].Index;
				RADataSet.group_damageRow neighbourRow = this.rADataSet.group_damage.FindBygroup_damage_id(myFunctions.ObjectToGuid(this.kryptonDataGridView1.Rows[selectedIndex - 1].Cells["group_damage_id"].Value));
				selectedRow["order"] = selectedIndex;
				neighbourRow["order"] = selectedIndex + 1;
			}
		}

		/// <summary>
		/// Row index i swaps with row i+1. For example, at index 0 the selected row gets order 2
		/// and the next row gets order 1.
		/// </summary>
		private void downToolStripButton_Click(object sender, EventArgs e)
		{
			bool noRowToSwap = this.kryptonDataGridView1.SelectedRows == null || this.kryptonDataGridView1.SelectedRows.Count == 0 || this.kryptonDataGridView1.SelectedRows[0].Index == this.kryptonDataGridView1.Rows.Count - 1;
			if (!noRowToSwap)
			{
				RADataSet.group_damageRow selectedRow = this.rADataSet.group_damage.FindBygroup_damage_id(myFunctions.ObjectToGuid(this.kryptonDataGridView1.SelectedRows[0].Cells["group_damage_id"].Value));
				int selectedIndex = this.kryptonDataGridView1.SelectedRows[0].Index;
				RADataSet.group_damageRow neighbourRow = this.rADataSet.group_damage.FindBygroup_damage_id(myFunctions.ObjectToGuid(this.kryptonDataGridView1.Rows[selectedIndex + 1].Cells["group_damage_id"].Value));
				selectedRow["order"] = selectedIndex + 2;
				neighbourRow["order"] = selectedIndex + 1;
			}
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Only the pending edit is cancelled; the button's Cancel DialogResult closes the form
			// without any Update.
			this.bindingSource.CancelEdit();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			this.group_damageTableAdapter.Update(this.rADataSet.group_damage);
			myEvents.OnChangeDamageList(this, new EventArgs());
			base.Close();
		}
	}
}
