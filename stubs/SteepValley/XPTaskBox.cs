// Stand-in for the third-party SteepValley.Windows.Forms.ThemedControls task box, which no
// registry serves: a panel that paints a 40 px header (gradient, caption, chevron) and collapses
// to that header or expands back on a click of it. It adds no child controls of its own.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SteepValley.Windows.Forms.ThemedControls
{
    public class XPTaskBox : Panel
    {
        public delegate void ExpandedHandler(object sender, EventArgs e);
        public delegate void CollapsedHandler(object sender, EventArgs e);

        public event ExpandedHandler Expanded;
        public event CollapsedHandler Collapsed;

        private const int HeaderHeight = 40;
        private string _HeaderText = string.Empty;
        private bool _IsExpanded = true;
        private int ExpandedHeight;
        private bool MouseOverHeader;

        public XPTaskBox()
        {
            ThemeFormat = new ThemeFormat(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public ThemeFormat ThemeFormat { get; private set; }

        public string HeaderText
        {
            get { return _HeaderText; }
            set { _HeaderText = value ?? string.Empty; Invalidate(); }
        }

        public bool IsExpanded
        {
            get { return _IsExpanded; }
            set
            {
                if (value == _IsExpanded) return;
                _IsExpanded = value;
                if (value)
                {
                    Height = ExpandedHeight;
                    if (Expanded != null) Expanded(this, EventArgs.Empty);
                }
                else
                {
                    ExpandedHeight = Height;
                    Height = HeaderHeight;
                    if (Collapsed != null) Collapsed(this, EventArgs.Empty);
                }
                Invalidate();
            }
        }

        public void Collapse()
        {
            IsExpanded = false;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Y < HeaderHeight) IsExpanded = !IsExpanded;
            base.OnMouseClick(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            SetMouseOverHeader(e.Y < HeaderHeight);
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            SetMouseOverHeader(false);
            base.OnMouseLeave(e);
        }

        private void SetMouseOverHeader(bool over)
        {
            if (over == MouseOverHeader) return;
            MouseOverHeader = over;
            Cursor = over ? Cursors.Hand : Cursors.Default;
            Invalidate(new Rectangle(0, 0, Width, HeaderHeight));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ThemeFormat theme = ThemeFormat;
            Rectangle header = new Rectangle(0, 0, Math.Max(1, Width - 1), HeaderHeight - 1);
            using (LinearGradientBrush brush = new LinearGradientBrush(header, theme.LeftHeaderColor, theme.RightHeaderColor, LinearGradientMode.Horizontal))
                e.Graphics.FillRectangle(brush, header);
            using (Pen pen = new Pen(theme.BorderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);

            Bitmap chevron = _IsExpanded
                ? (MouseOverHeader ? theme.ChevronUpHighlight : theme.ChevronUp)
                : (MouseOverHeader ? theme.ChevronDownHighlight : theme.ChevronDown);
            int textRight = Width - 6;
            if (chevron != null)
            {
                textRight -= chevron.Width + 4;
                e.Graphics.DrawImage(chevron, Width - chevron.Width - 6, (HeaderHeight - chevron.Height) / 2, chevron.Width, chevron.Height);
            }
            Color textColor = MouseOverHeader ? theme.HeaderTextHighlightColor : theme.HeaderTextColor;
            TextRenderer.DrawText(e.Graphics, _HeaderText, theme.HeaderFont, new Rectangle(8, 0, Math.Max(0, textRight - 8), HeaderHeight),
                textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
        }
    }

    public class XPTaskBoxSpecial : XPTaskBox
    {
    }

    /// <summary>
    /// Colours, fonts and chevron images of a task box; a change repaints the box.
    /// </summary>
    public class ThemeFormat
    {
        private readonly Control Owner;
        private Color _BodyColor = Color.Transparent, _BodyTextColor = Color.Black, _BorderColor = Color.White;
        private Color _HeaderTextColor = Color.Black, _HeaderTextHighlightColor = Color.Gray;
        private Color _LeftHeaderColor = Color.White, _RightHeaderColor = Color.LightGray;
        private Font _BodyFont = Control.DefaultFont, _HeaderFont = Control.DefaultFont;
        private Bitmap _ChevronDown, _ChevronDownHighlight, _ChevronUp, _ChevronUpHighlight;

        internal ThemeFormat(Control owner)
        {
            Owner = owner;
        }

        private T Set<T>(T value)
        {
            Owner.Invalidate();
            return value;
        }

        public Color BodyColor { get { return _BodyColor; } set { _BodyColor = Set(value); } }
        public Font BodyFont { get { return _BodyFont; } set { _BodyFont = Set(value); } }
        public Color BodyTextColor { get { return _BodyTextColor; } set { _BodyTextColor = Set(value); } }
        public Color BorderColor { get { return _BorderColor; } set { _BorderColor = Set(value); } }
        public Font HeaderFont { get { return _HeaderFont; } set { _HeaderFont = Set(value); } }
        public Color HeaderTextColor { get { return _HeaderTextColor; } set { _HeaderTextColor = Set(value); } }
        public Color HeaderTextHighlightColor { get { return _HeaderTextHighlightColor; } set { _HeaderTextHighlightColor = Set(value); } }
        public Color LeftHeaderColor { get { return _LeftHeaderColor; } set { _LeftHeaderColor = Set(value); } }
        public Color RightHeaderColor { get { return _RightHeaderColor; } set { _RightHeaderColor = Set(value); } }
        public Bitmap ChevronDown { get { return _ChevronDown; } set { _ChevronDown = Set(value); } }
        public Bitmap ChevronDownHighlight { get { return _ChevronDownHighlight; } set { _ChevronDownHighlight = Set(value); } }
        public Bitmap ChevronUp { get { return _ChevronUp; } set { _ChevronUp = Set(value); } }
        public Bitmap ChevronUpHighlight { get { return _ChevronUpHighlight; } set { _ChevronUpHighlight = Set(value); } }
    }
}
