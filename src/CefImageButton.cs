using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Brivato.Erp.AIO7CefSetup
{
    /// <summary>
    /// Button with a normal, hover and pressed state. A state shows its image as the
    /// BackgroundImage where that image is set, and paints its colour as the background where not.
    /// </summary>
    public class CefImageButton : PictureBox
    {
        private bool hover;
        private bool pressed;

        public Image NormalImage { get; set; }
        public Image HoverImage { get; set; }
        public Image ClickImage { get; set; }
        public Color NormalColor { get; set; }
        public Color HoverColor { get; set; }
        public Color ClickColor { get; set; }
        public Color BorderColor { get; set; }
        public bool HasBorder { get; set; }
        public string Content { get; set; }
        public Font TextFont { get; set; }

        private Image StateImage
        {
            get { return pressed ? ClickImage : hover ? HoverImage : NormalImage; }
        }

        private Color StateColor
        {
            get { return pressed ? ClickColor : hover ? HoverColor : NormalColor; }
        }

        private void SetState(bool hover, bool pressed)
        {
            this.hover = hover;
            this.pressed = pressed;
            if (StateImage != null)
            {
                BackgroundImage = StateImage;
            }
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            SetState(true, pressed);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetState(false, false);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            SetState(hover, true);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            SetState(ClientRectangle.Contains(e.Location), false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (StateImage == null)
            {
                using (SolidBrush brush = new SolidBrush(StateColor))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
            base.OnPaint(e);
            if (!string.IsNullOrEmpty(Content))
            {
                TextRenderer.DrawText(e.Graphics, Content, TextFont ?? Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            if (HasBorder)
            {
                using (Pen pen = new Pen(BorderColor, 1))
                using (GraphicsPath path = PathHelper.SetPath(Point.Empty, Width, Height))
                {
                    e.Graphics.DrawPath(pen, path);
                }
            }
        }
    }
}
