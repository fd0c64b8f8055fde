// Stand-in for the ComponentFactory.Krypton.Toolkit control suite: the controls, each derived
// from the matching Windows Forms control and coloured by the KryptonManager's global palette.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form
    {
        public KryptonForm() { KryptonManager.Apply(this); }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            KryptonManager.Apply(this);
        }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        PaletteBackStyle _style;
        public KryptonPanel() { KryptonManager.Apply(this); }
        public PaletteMode PaletteMode { get; set; }
        public PaletteBackStyle PanelBackStyle { get { return _style; } set { _style = value; KryptonManager.Apply(this); } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonButton : Button
    {
        /// <summary>
        /// ButtonStyle and PaletteMode are kept but change nothing here; the button only takes the
        /// palette's button-face colour.
        /// </summary>
        public KryptonButton() { Values = new ContentValues(this); KryptonManager.Apply(this); }
        public ContentValues Values { get; }
        public ButtonStyle ButtonStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel() { AutoSize = true; Values = new ContentValues(this); }
        public ContentValues Values { get; }
        /// <summary>
        /// StateCommon is kept but not applied to the label here, unlike Krypton, where it restyles
        /// the label.
        /// </summary>
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    public class KryptonLinkLabel : LinkLabel
    {
        public KryptonLinkLabel() { AutoSize = true; Values = new ContentValues(this); }
        public ContentValues Values { get; }
        public new KryptonLinkBehavior LinkBehavior
        {
            get { return (KryptonLinkBehavior)base.LinkBehavior; }
            set { base.LinkBehavior = (LinkBehavior)value; }
        }
    }

    /// <summary>
    /// A plain ComboBox that KryptonManager.Apply gives no palette colours, unlike Krypton's
    /// palette-drawn combo box.
    /// </summary>
    public class KryptonComboBox : ComboBox { }

    public class KryptonDataGridView : DataGridView
    {
        public KryptonDataGridView() { KryptonManager.Apply(this); }
        /// <summary>
        /// GridStyles, StateCommon and PaletteMode are stored but ignored; only the background
        /// colour follows the palette here.
        /// </summary>
        public DataGridViewStyles GridStyles { get; } = new DataGridViewStyles();
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn { }

    // A thin line in the palette's header colour.
    public class KryptonBorderEdge : Control
    {
        public KryptonBorderEdge() { KryptonManager.Apply(this); }
        public PaletteBorderStyle BorderStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }

    // A bordered group: primary caption on top, optional secondary caption at the bottom, and Panel.
    public class KryptonHeaderGroup : Panel, ISupportInitialize
    {
        readonly Label _h1 = Header(DockStyle.Top), _h2 = Header(DockStyle.Bottom);
        Color _border;
        bool _secondary = true;

        public KryptonHeaderGroup()
        {
            Panel = new KryptonPanel { Dock = DockStyle.Fill };
            ValuesPrimary = new HeaderValues(_h1);
            ValuesSecondary = new HeaderValues(_h2);
            Padding = new Padding(1);
            Controls.AddRange(new Control[] { Panel, _h1, _h2 });
            SetStyle(ControlStyles.ResizeRedraw, true);
            KryptonManager.Apply(this);
        }

        public KryptonPanel Panel { get; }
        public HeaderValues ValuesPrimary { get; }
        public HeaderValues ValuesSecondary { get; }
        /// <summary>
        /// HeaderStylePrimary and the border Rounding are ignored; of StateCommon, only
        /// Border.DrawBorders is read, by OnPaint.
        /// </summary>
        public HeaderStyle HeaderStylePrimary { get; set; }
        public bool HeaderVisibleSecondary { get { return _secondary; } set { _h2.Visible = _secondary = value; } }
        public PaletteState StateCommon { get; } = new PaletteState();
        public void BeginInit() { }
        public void EndInit() { }

        static Label Header(DockStyle dock)
        {
            var l = new Label { Dock = dock, AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft };
            l.Font = new Font(l.Font, FontStyle.Bold);
            l.Height = l.Font.Height + 8;
            return l;
        }

        internal void Restyle(Color back, Color fore)
        {
            _h1.BackColor = _h2.BackColor = _border = back;
            _h1.ForeColor = _h2.ForeColor = fore;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (StateCommon.Border.DrawBorders == PaletteDrawBorders.None) return;
            using (var pen = new Pen(_border))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }

    // A button shown inside a KryptonTextBox; clicking it raises Click with the ButtonSpecAny as sender.
    public class ButtonSpecAny
    {
        internal readonly Button Button = new Button { Dock = DockStyle.Right, Width = 20, TabStop = false, Cursor = Cursors.Default, Padding = Padding.Empty };
        internal KryptonTextBox Owner;
        string _text = "", _tip;
        Image _image;
        Color _transparent = Color.Empty;

        public ButtonSpecAny()
        {
            Button.Tag = this;
            Button.Click += (s, e) => PerformClick();
            // Mono clips button text in a box this low, so the caption is drawn here.
            Button.Paint += (s, e) =>
            {
                if (Button.Image == null)
                    TextRenderer.DrawText(e.Graphics, Caption, Button.Font, Button.ClientRectangle, Button.ForeColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            };
            Sync();
        }

        public event EventHandler Click;
        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }

        public string Text { get { return _text; } set { _text = value ?? ""; Sync(); } }
        public string ExtraText { get; set; }
        public Image Image { get { return _image; } set { _image = value; Sync(); } }
        public Color ImageTransparentColor { get { return _transparent; } set { _transparent = value; Sync(); } }
        public string ToolTipTitle { get { return _tip; } set { _tip = value; Sync(); } }
        /// <summary>
        /// UniqueName, Type and ExtraText are stored but never shown or used by this stub.
        /// </summary>
        public string UniqueName { get; set; }
        public PaletteButtonSpecStyle Type { get; set; }

        string Caption { get { return _text.Length > 0 ? _text : "..."; } }

        internal void Sync()
        {
            Image img = _image;
            if (img != null && !_transparent.IsEmpty)
            {
                var bmp = new Bitmap(img);
                bmp.MakeTransparent(_transparent);
                img = bmp;
            }
            Button.Image = img;
            Button.Width = img != null ? 20 : Math.Max(20, TextRenderer.MeasureText(Caption, Button.Font).Width + 6);
            Button.Invalidate();
            if (Owner != null) Owner.Tips.SetToolTip(Button, Owner.AllowButtonSpecToolTips ? _tip : null);
        }
    }

    public class ButtonSpecAnyCollection : Collection<ButtonSpecAny>
    {
        readonly KryptonTextBox _owner;
        internal ButtonSpecAnyCollection(KryptonTextBox owner) { _owner = owner; }

        public void AddRange(ButtonSpecAny[] specs) { foreach (var s in specs) Add(s); }

        /// <summary>
        /// Only insertion is handled: removing or replacing a spec leaves its button in the text
        /// box, whereas Krypton takes it out.
        /// </summary>
        protected override void InsertItem(int index, ButtonSpecAny item)
        {
            base.InsertItem(index, item);
            item.Owner = _owner;
            _owner.Controls.Add(item.Button);
            item.Sync();
        }
    }

    public class KryptonTextBox : TextBox
    {
        internal readonly ToolTip Tips = new ToolTip { ShowAlways = true };
        bool _tips;

        public KryptonTextBox() { ButtonSpecs = new ButtonSpecAnyCollection(this); }

        public ButtonSpecAnyCollection ButtonSpecs { get; }

        public bool AllowButtonSpecToolTips
        {
            get { return _tips; }
            set { _tips = value; foreach (var s in ButtonSpecs) s.Sync(); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Tips.Dispose();
            base.Dispose(disposing);
        }
    }
}
