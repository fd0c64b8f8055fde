// Stand-in for the ComponentFactory.Krypton.Toolkit control suite: palette enums, the global
// palette manager and the property holder classes used by the program's designer code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteModeManager { ProfessionalSystem, ProfessionalOffice2003, Office2007Blue, Office2007Silver, Office2007Black, SparkleBlue, SparkleOrange, SparklePurple }
    /// <summary>
    /// Holds only Global here, while Krypton's PaletteMode offers more values.
    /// </summary>
    public enum PaletteMode { Global }
    public enum PaletteBackStyle { PanelClient, PanelAlternate, GridBackgroundList }
    public enum PaletteBorderStyle { ControlClient, HeaderPrimary }
    public enum PaletteButtonSpecStyle { Generic, Context }
    public enum PaletteDrawBorders { None, All }
    public enum PaletteTextTrim { Inherit, EllipsisWord }
    public enum ButtonStyle { Standalone }
    public enum HeaderStyle { Primary, DockInactive }
    public enum GridStyle { List }
    public enum DataGridViewStyle { List }
    public enum KryptonLinkBehavior { AlwaysUnderline = 1, HoverUnderline = 2 }

    // Holds the global palette; setting it restyles every open KryptonForm and its Krypton controls.
    public class KryptonManager : Component
    {
        static PaletteModeManager _mode = PaletteModeManager.Office2007Blue;
        // Back, panel alternate, header/border, header text, button face
        static Color[] _colors = Colors(_mode);

        public KryptonManager() { }
        public KryptonManager(IContainer container) { container.Add(this); }

        /// <summary>
        /// Setting this restyles only controls on open KryptonForm windows, and Krypton controls on
        /// plain forms keep the old colours. In Krypton, the global palette reaches every control
        /// that uses it.
        /// </summary>
        public PaletteModeManager GlobalPaletteMode
        {
            get { return _mode; }
            set
            {
                _mode = value;
                _colors = Colors(value);
                foreach (Form f in Application.OpenForms)
                    if (f is KryptonForm) { Apply(f); f.Invalidate(true); }
            }
        }

        /// <summary>
        /// Each palette is reduced to five flat colours in this stub, while Krypton draws its
        /// palettes with gradients and per-state colours.
        /// </summary>
        static Color[] Colors(PaletteModeManager m)
        {
            switch (m)
            {
                case PaletteModeManager.ProfessionalSystem:
                    return new[] { SystemColors.Control, SystemColors.Control, SystemColors.ActiveCaption, SystemColors.ActiveCaptionText, SystemColors.Control };
                case PaletteModeManager.ProfessionalOffice2003: return Rgb(0xC3DAF9, 0x9EBEF5, 0x3B619C, 0xFFFFFF, 0xEEF4FE);
                case PaletteModeManager.Office2007Silver: return Rgb(0xE4E8EE, 0xC9CED6, 0xB9BFC9, 0x3B3B3B, 0xF2F3F5);
                case PaletteModeManager.Office2007Black: return Rgb(0xC4C4C4, 0x3A3A3A, 0x1E1E1E, 0xFFFFFF, 0xE0E0E0);
                case PaletteModeManager.SparkleBlue: return Rgb(0xD2DCEC, 0x2C4A78, 0x1F3F6E, 0xFFFFFF, 0xE8EEF7);
                case PaletteModeManager.SparkleOrange: return Rgb(0xF2E6D8, 0xD9731A, 0xC05F10, 0xFFFFFF, 0xFBF2E8);
                case PaletteModeManager.SparklePurple: return Rgb(0xE2DAEE, 0x5E3A8C, 0x4E2A7C, 0xFFFFFF, 0xF2EEF8);
                default: return Rgb(0xBFDBFF, 0xA9C8F0, 0xA3C3EC, 0x15428B, 0xDDEBFC);
            }
        }

        static Color[] Rgb(params int[] v)
        {
            var c = new Color[v.Length];
            for (int i = 0; i < v.Length; i++) c[i] = Color.FromArgb(255, Color.FromArgb(v[i]));
            return c;
        }

        // Gives a control (and the Krypton controls below it) the colours of the current palette.
        internal static void Apply(Control c)
        {
            var p = _colors;
            var kp = c as KryptonPanel;
            // Labels, link labels, text boxes and combo boxes get no palette colours in this stub.
            if (c is KryptonForm) c.BackColor = p[0];
            else if (kp != null) c.BackColor = kp.PanelBackStyle == PaletteBackStyle.PanelAlternate ? p[1] : p[0];
            else if (c is KryptonButton) c.BackColor = p[4];
            else if (c is KryptonDataGridView) ((DataGridView)c).BackgroundColor = p[0];
            else if (c is KryptonBorderEdge) c.BackColor = p[2];
            else if (c is KryptonHeaderGroup) ((KryptonHeaderGroup)c).Restyle(p[2], p[3]);
            foreach (Control k in c.Controls) Apply(k);
        }
    }

    public class ImageStates
    {
        public Image ImageCheckedNormal { get; set; }
        public Image ImageCheckedPressed { get; set; }
        public Image ImageCheckedTracking { get; set; }
    }

    // Values of labels and buttons: Text is the control's Text, Image its Image.
    public class ContentValues
    {
        readonly Control _c;
        Image _image;
        internal ContentValues(Control c) { _c = c; }
        public string Text { get { return _c.Text; } set { _c.Text = value; } }
        /// <summary>
        /// ExtraText and ImageStates are kept but never drawn in this stub.
        /// </summary>
        public string ExtraText { get; set; }
        public ImageStates ImageStates { get; } = new ImageStates();
        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                var b = _c as ButtonBase;
                if (b != null) { b.Image = value; b.TextImageRelation = TextImageRelation.ImageBeforeText; }
                else ((Label)_c).Image = value;
            }
        }
    }

    // Caption values of a KryptonHeaderGroup header.
    public class HeaderValues
    {
        readonly Label _l;
        string _heading = "", _description = "";
        internal HeaderValues(Label l) { _l = l; }
        public string Heading { get { return _heading; } set { _heading = value ?? ""; Sync(); } }
        public string Description { get { return _description; } set { _description = value ?? ""; Sync(); } }
        public Image Image { get { return _l.Image; } set { _l.Image = value; } }
        void Sync() { _l.Text = _description.Length == 0 ? _heading : _heading + " - " + _description; }
    }

    /// <summary>
    /// Trim is stored but has no effect here.
    /// </summary>
    public class PaletteText { public PaletteTextTrim Trim { get; set; } }

    public class PaletteBorder
    {
        public PaletteDrawBorders DrawBorders { get; set; } = PaletteDrawBorders.All;
        public int Rounding { get; set; }
    }

    public class PaletteState
    {
        public PaletteBackStyle BackStyle { get; set; }
        public PaletteText ShortText { get; } = new PaletteText();
        public PaletteBorder Border { get; } = new PaletteBorder();
    }

    public class DataGridViewStyles
    {
        public DataGridViewStyle Style { get; set; }
        public PaletteBackStyle StyleBackground { get; set; }
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public GridStyle StyleRow { get; set; }
    }
}
