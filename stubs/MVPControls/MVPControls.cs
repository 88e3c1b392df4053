// Stand-in for the MVPControls skin library, which is not served: a small working replacement
// with only the members that the installer's forms use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MVPControls
{
    public enum ButtonStatus
    {
        Normal,
        Down,
    }

    public enum FontType
    {
        CustomFont,
    }

    /// <summary>
    /// Skinned window: it has no system frame, since it draws its own buttons, and it is dragged
    /// by any point of its background.
    /// </summary>
    public class MForm : Form
    {
        private Point m_dragStart;

        public MForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
                m_dragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                Location = new Point(Location.X + e.X - m_dragStart.X, Location.Y + e.Y - m_dragStart.Y);
        }
    }

    /// <summary>
    /// Image button: draws the image of its state, then its text over it. Status is kept as it is
    /// set, so a button can stay shown as pressed (a ticked checkbox).
    /// </summary>
    public class MTextButton : Button
    {
        private bool m_hover;
        private bool m_pressed;

        public Image NormalImage { get; set; }
        public Image OverrideImage { get; set; }
        public Image DownImage { get; set; }
        public Image DisableImage { get; set; }
        public ButtonStatus Status { get; set; }
        public string CustomFontName { get; set; }
        public FontType UseFontType { get; set; }

        public bool Enable
        {
            get { return Enabled; }
            set { Enabled = value; Invalidate(); }
        }

        protected override void OnMouseEnter(EventArgs e) { m_hover = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { m_hover = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { m_pressed = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { m_pressed = false; Invalidate(); base.OnMouseUp(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = NormalImage;
            if (!Enabled)
                image = DisableImage;
            else if (Status == ButtonStatus.Down || m_pressed)
                image = DownImage;
            else if (m_hover)
                image = OverrideImage;

            e.Graphics.Clear(Parent != null ? Parent.BackColor : BackColor);
            if (image != null)
                e.Graphics.DrawImage(image, ClientRectangle);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class MLabel : Label
    {
        public string CustomFontName { get; set; }
        public FontType UseFontType { get; set; }
    }

    /// <summary>
    /// Underlined, clickable label whose colour follows the mouse.
    /// </summary>
    public class MHyperlinkLabel : MLabel
    {
        public Color NormalColor { get; set; }
        public Color OverrideColor { get; set; }
        public Color DownColor { get; set; }
        public Color LineColor { get; set; }

        public MHyperlinkLabel()
        {
            Cursor = Cursors.Hand;
        }

        private void SetColor(Color color)
        {
            if (!color.IsEmpty)
                ForeColor = color;
        }

        protected override void OnMouseEnter(EventArgs e) { SetColor(OverrideColor); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { SetColor(NormalColor); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { SetColor(DownColor); base.OnMouseDown(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(LineColor.IsEmpty ? ForeColor : LineColor))
            {
                e.Graphics.DrawLine(pen, 0, Height - 2, Width, Height - 2);
            }
        }
    }

    /// <summary>
    /// Progress bar from 0 to 100.
    /// </summary>
    public class MProgressBar : Control
    {
        private int m_value;

        public int Step { get; set; }

        public int Value
        {
            get { return m_value; }
            set { m_value = Math.Max(0, Math.Min(100, value)); Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(Brushes.Orange, 0, 0, Width * m_value / 100, Height);
        }
    }
}
