// Stand-in for the Crownwood.Magic docking manager (namespaces Crownwood.Magic.Docking and
// Crownwood.Magic.Common): each content sits in a captioned panel docked at a side of the form,
// below the outer control; the layout is saved to and read from an XML file.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Crownwood.Magic.Common
{
    public enum VisualStyle { IDE, Plain }
}

namespace Crownwood.Magic.Docking
{
    using Crownwood.Magic.Common;

    public enum State { Floating, DockTop, DockBottom, DockLeft, DockRight }

    public class Content
    {
        readonly DockingManager manager;
        readonly Label close = new Label { Text = "x", Dock = DockStyle.Right, Width = 18, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
        internal readonly Panel panel = new Panel { Size = new Size(200, 150), Visible = false };
        internal readonly Splitter splitter = new Splitter { Visible = false };
        internal readonly Panel caption = new Panel { Dock = DockStyle.Top };
        internal Form floatForm;
        internal State state;
        internal bool added;
        bool hideButton = true;

        internal Content(DockingManager manager, Control control, string title)
        {
            this.manager = manager;
            Title = title;
            Control = control;
            control.Dock = DockStyle.Fill;
            bool ide = manager.style == VisualStyle.IDE;
            caption.BackColor = close.BackColor = ide ? SystemColors.InactiveCaption : SystemColors.Control;
            close.ForeColor = ide ? SystemColors.InactiveCaptionText : SystemColors.ControlText;
            close.Click += (s, e) => manager.HideContent(this);
            caption.Controls.Add(close);
            caption.Paint += PaintCaption;
            panel.Controls.Add(control);
            panel.Controls.Add(caption);
        }

        public Control Control { get; }
        public bool Visible { get; internal set; }
        public string Title { get; set; }
        public ImageList ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
        public bool HideButton { get { return hideButton; } set { close.Visible = hideButton = value; } }

        void PaintCaption(object sender, PaintEventArgs e)
        {
            Rectangle r = caption.ClientRectangle;
            int x = 3;
            if (ImageList != null && ImageIndex >= 0 && ImageIndex < ImageList.Images.Count)
            {
                ImageList.Draw(e.Graphics, x, (r.Height - ImageList.ImageSize.Height) / 2, ImageIndex);
                x += ImageList.ImageSize.Width + 3;
            }
            Rectangle text = new Rectangle(x, 0, r.Width - x - (hideButton ? close.Width : 0), r.Height);
            TextRenderer.DrawText(e.Graphics, Title, manager.CaptionFont, text, close.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, r.Bottom - 1, r.Right, r.Bottom - 1);
        }
    }

    public class ContentCollection : Collection<Content>
    {
        readonly DockingManager manager;
        internal ContentCollection(DockingManager manager) { this.manager = manager; }

        public Content Add(Control control, string title)
        {
            Content c = new Content(manager, control, title);
            Add(c);
            return c;
        }
    }

    public class DockingManager
    {
        public delegate void ContentHandler(Content c, EventArgs cea);
        public event ContentHandler ContentShown;
        public event ContentHandler ContentHidden;

        readonly ContainerControl container;
        internal readonly VisualStyle style;

        public DockingManager(ContainerControl container, VisualStyle vs)
        {
            this.container = container;
            style = vs;
            CaptionFont = container.Font;
            Contents = new ContentCollection(this);
        }

        public Control OuterControl { get; set; }
        public Control InnerControl { get; set; }
        public Font CaptionFont { get; set; }
        public ContentCollection Contents { get; }

        public void ShowContent(Content c) { SetVisible(c, true); }
        public void HideContent(Content c) { SetVisible(c, false); }

        public void AddContentWithState(Content c, State state)
        {
            Place(c, state, 0, 0);
            SetVisible(c, true);
        }

        // Written in the order that Place must insert them in to give the same layout again.
        public void SaveConfigToFile(string file)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode root = doc.AppendChild(doc.CreateElement("DockingConfig"));
            foreach (Content c in Contents.Where(c => c.added).OrderBy(c => c.panel.Parent == container ? container.Controls.GetChildIndex(c.panel) : -1))
            {
                XmlElement e = doc.CreateElement("Content");
                e.SetAttribute("Title", c.Title);
                e.SetAttribute("State", c.state.ToString());
                e.SetAttribute("Visible", XmlConvert.ToString(c.Visible));
                e.SetAttribute("Width", XmlConvert.ToString(c.panel.Width));
                e.SetAttribute("Height", XmlConvert.ToString(c.panel.Height));
                root.AppendChild(e);
            }
            doc.Save(file);
        }

        public void LoadConfigFromFile(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            if (doc.DocumentElement.Name != "DockingConfig")
                throw new XmlException("Not a docking layout: " + file);
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Content"))
                foreach (Content c in Contents.Where(c => c.Title == e.GetAttribute("Title")).ToList())
                {
                    Place(c, (State)Enum.Parse(typeof(State), e.GetAttribute("State")),
                        XmlConvert.ToInt32(e.GetAttribute("Width")), XmlConvert.ToInt32(e.GetAttribute("Height")));
                    SetVisible(c, XmlConvert.ToBoolean(e.GetAttribute("Visible")));
                }
        }

        void SetVisible(Content c, bool visible)
        {
            if (!c.added)
                Place(c, State.DockLeft, 0, 0);
            c.Visible = visible;
            c.panel.Visible = c.floatForm != null || visible;
            c.splitter.Visible = visible;
            if (c.floatForm != null)
                c.floatForm.Visible = visible;
            ContentHandler h = visible ? ContentShown : ContentHidden;
            if (h != null)
                h(c, EventArgs.Empty);
        }

        void Place(Content c, State state, int width, int height)
        {
            c.added = true;
            c.state = state;
            c.caption.Height = CaptionFont.Height + 6;
            if (state == State.Floating)
            {
                if (c.floatForm == null)
                {
                    c.floatForm = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Text = c.Title, Owner = container.FindForm() };
                    c.floatForm.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; HideContent(c); } };
                }
                container.Controls.Remove(c.splitter);
                c.floatForm.ClientSize = new Size(width > 0 ? width : c.panel.Width, height > 0 ? height : c.panel.Height);
                c.panel.Dock = DockStyle.Fill;
                c.floatForm.Controls.Add(c.panel);
                return;
            }
            if (c.floatForm != null)
            {
                c.floatForm.Controls.Remove(c.panel);
                c.floatForm.Dispose();
                c.floatForm = null;
            }
            if (c.panel.Parent != container)
            {
                Insert(c.splitter);
                Insert(c.panel);
            }
            DockStyle d = state == State.DockLeft ? DockStyle.Left : state == State.DockRight ? DockStyle.Right : state == State.DockTop ? DockStyle.Top : DockStyle.Bottom;
            c.panel.Dock = c.splitter.Dock = d;
            if (width > 0) c.panel.Width = width;
            if (height > 0) c.panel.Height = height;
        }

        // Docking runs from the highest child index down: put x just below the outer control
        // (or just above the inner one), so it docks after the toolbar and before the inner control.
        void Insert(Control x)
        {
            Control.ControlCollection cc = container.Controls;
            cc.Add(x);
            if (OuterControl != null && OuterControl.Parent == container)
                cc.SetChildIndex(x, cc.GetChildIndex(OuterControl));
            else if (InnerControl != null && InnerControl.Parent == container)
                cc.SetChildIndex(x, cc.GetChildIndex(InnerControl) + 1);
        }
    }
}
