// Stand-in for the Crownwood.Magic tab control (namespace Crownwood.Magic.Controls): shows the
// selected page, with a clickable tab strip unless HideTabsMode hides it.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
    public class TabPage : Panel
    {
        public TabPage(string title, Control control)
        {
            Title = title;
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
        }

        public string Title { get; set; }
    }

    public class TabPageCollection : Collection<TabPage>
    {
        readonly TabControl owner;
        internal TabPageCollection(TabControl owner) { this.owner = owner; }

        protected override void InsertItem(int index, TabPage page)
        {
            base.InsertItem(index, page);
            page.Visible = false;
            owner.Controls.Add(page);
            if (owner.SelectedIndex < 0)
                owner.SelectedIndex = 0;
            else
                owner.Relayout();
        }

        // Cleared pages are disposed, so the controls on them let go of their event subscriptions.
        protected override void ClearItems()
        {
            TabPage[] pages = this.ToArray();
            base.ClearItems();
            owner.SelectedIndex = -1;
            foreach (TabPage p in pages)
                p.Dispose();
        }
    }

    public class TabControl : Control
    {
        public enum HideTabsModes { ShowAlways, HideAlways, HideUsingLogic, HideWithoutMouse }

        int selected = -1;
        bool pixelArea, stripShown;
        HideTabsModes hideTabsMode;
        Timer mouseTimer;

        public TabControl()
        {
            TabPages = new TabPageCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public event EventHandler SelectionChanged;
        public TabPageCollection TabPages { get; }
        public bool IDEPixelArea { get { return pixelArea; } set { pixelArea = value; Relayout(); } }

        public HideTabsModes HideTabsMode
        {
            get { return hideTabsMode; }
            set
            {
                hideTabsMode = value;
                if (value == HideTabsModes.HideWithoutMouse && mouseTimer == null)
                {
                    mouseTimer = new Timer { Interval = 250 };
                    mouseTimer.Tick += (s, e) => { if (StripWanted() != stripShown) Relayout(); };
                    mouseTimer.Start();
                }
                Relayout();
            }
        }

        public int SelectedIndex
        {
            get { return selected; }
            set
            {
                if (value == selected || value >= TabPages.Count)
                    return;
                selected = value;
                Relayout();
                if (SelectionChanged != null)
                    SelectionChanged(this, EventArgs.Empty);
            }
        }

        public TabPage SelectedTab
        {
            get { return selected >= 0 ? TabPages[selected] : null; }
            set { SelectedIndex = TabPages.IndexOf(value); }
        }

        internal void Relayout()
        {
            PerformLayout();
            Invalidate();
        }

        bool StripWanted()
        {
            switch (hideTabsMode)
            {
                case HideTabsModes.ShowAlways: return true;
                case HideTabsModes.HideUsingLogic: return TabPages.Count > 1;
                case HideTabsModes.HideWithoutMouse: return ClientRectangle.Contains(PointToClient(MousePosition));
                default: return false;
            }
        }

        Rectangle[] TabRects()
        {
            Rectangle[] r = new Rectangle[TabPages.Count];
            int x = 2;
            for (int i = 0; i < r.Length; i++)
            {
                int w = TextRenderer.MeasureText(TabPages[i].Title ?? "", Font).Width + 12;
                r[i] = new Rectangle(x, 2, w, Font.Height + 6);
                x += w;
            }
            return r;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            stripShown = StripWanted();
            int pad = pixelArea ? 2 : 0;
            int top = (stripShown ? Font.Height + 8 : 0) + pad;
            Rectangle area = new Rectangle(pad, top, Math.Max(0, Width - 2 * pad), Math.Max(0, Height - top - pad));
            for (int i = 0; i < TabPages.Count; i++)
            {
                TabPages[i].Bounds = area;
                TabPages[i].Visible = i == selected;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            if (!stripShown)
                return;
            Rectangle[] r = TabRects();
            for (int i = 0; i < r.Length; i++)
            {
                e.Graphics.FillRectangle(i == selected ? SystemBrushes.Window : SystemBrushes.Control, r[i]);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r[i]);
                TextRenderer.DrawText(e.Graphics, TabPages[i].Title, Font, r[i], ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Font.Height + 8, Width, Font.Height + 8);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!stripShown)
                return;
            Rectangle[] r = TabRects();
            for (int i = 0; i < r.Length; i++)
                if (r[i].Contains(e.Location))
                    SelectedIndex = i;
        }
    }
}
