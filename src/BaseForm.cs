/*
 * Turns a borderless window into one that draws its own gray outline and top-right image buttons,
 * and restores dragging, edge resizing and full-screen maximizing through window messages.
 * Subclasses set BoxButtons, DragControls and SupportResize before the form loads. OnLoad then
 * runs the InitTitle hook, builds the buttons and hooks MouseDown on each drag control. Each
 * button click passes through a private handler to a protected virtual hook. WndProc sends
 * hit-testing, maximize bounds and activation to helpers, and shares posChanged with CreateParams
 * while a position change runs.
 */
using Brivato.Erp.AIO7CefSetup.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Brivato.Erp.AIO7CefSetup
{
    public class BaseForm : Form
    {
        /// <summary>
        /// True only while the base handler processes a position-changing message; CreateParams
        /// reads it to strip style bits during that call.
        /// </summary>
        private bool posChanged;
        /// <summary>
        /// Records whether the last non-client activation message reported the window active.
        /// </summary>
        private bool mActive;
        private IContainer components;

        public BaseForm()
        {
            InitializeComponent();
            // ResizeRedraw repaints the whole form on every size change so the outline from
            // OnPaint follows the new edges; double buffering keeps that full repaint from
            // flickering.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            UpdateStyles();
            // Keeps docked children inside the painted outline.
            Padding = new Padding(2);

            BackColor = Color.FromArgb(245, 245, 245);
        }
        protected override void OnLoad(EventArgs e)
        {
            // Base load runs first, so Load handlers finish before the title, buttons and drag
            // hooks are built; BoxButtons and DragControls set after this point have no effect.
            base.OnLoad(e);
            InitTitle();

            InitBoxButtons();

            InitDragControls();
        }

        private void InitDragControls()
        {
            if (DragControls == null || DragControls.Length == 0)
            {
                return;
            }
            foreach (Control item in DragControls)
            {
                item.MouseDown += (sender, e) =>
                {
                    // Only a single click starts a drag, so double clicks are ignored. Releasing
                    // capture and sending the system drag-move command lets Windows move the
                    // window until the mouse button is released.
                    if (e.Clicks == 1)
                    {
                        Win32Api.ReleaseCapture();
                        Win32Api.SendMessage(Handle, (uint)Win32Api.WM.SYSCOMMAND, (IntPtr)Win32Api.SC.DRAGMOVE, IntPtr.Zero);
                    }
                };
            }
        }

        public BoxButton[] BoxButtons { set; get; }
        public Control[] DragControls { set; get; }

        protected virtual void InitTitle()
        {

        }

        private void InitBoxButtons()
        {
            // With nothing configured, the form gets close, maximize and minimize buttons.
            if (BoxButtons == null || BoxButtons.Length == 0)
            {
                //默认按钮
                BoxButtons = new BoxButton[]{
                    BoxButton.Close,
                    BoxButton.Maxium,
                    BoxButton.Minum
                };
            }
            // Buttons go right to left in array order, 30 pixels each, so the first entry sits in
            // the corner. For a 392-pixel-wide form with the default set, close lands at x=360,
            // maximize at 330 and minimize at 300. The Top|Right anchor keeps them there after
            // resizing.
            int left = Width - 2;//左偏移2防止与窗体边缘贴合

            for (int i = 0; i < BoxButtons.Length; i++)
            {
                BoxButton btn = BoxButtons[i];
                switch (btn)
                {
                    case BoxButton.Close:
                        left -= 30;
                        CefImageButton btnClose = new CefImageButton()
                        {
                            BackgroundImage = Resources.dialog_close_normal,
                            NormalImage = Resources.dialog_close_normal,
                            HoverImage = Resources.dialog_close_hover,
                            ClickImage = Resources.dialog_close_pressed,
                            Anchor = AnchorStyles.Top | AnchorStyles.Right,
                            Size = new Size(30, 30),
                            Location = new Point(left, 0),
                        };
                        btnClose.Click += BtnClose_Click;
                        Controls.Add(btnClose);
                        break;
                    case BoxButton.Maxium:
                        left -= 30;
                        CefImageButton btnMax = new CefImageButton()
                        {
                            BackgroundImage = Resources.dialog_max_normal,
                            NormalImage = Resources.dialog_max_normal,
                            HoverImage = Resources.dialog_max_hover,
                            ClickImage = Resources.dialog_max_pressed,
                            Anchor = AnchorStyles.Top | AnchorStyles.Right,
                            Size = new Size(30, 30),
                            Location = new Point(left, 0),
                        };
                        btnMax.Click += BtnMax_Click;
                        Controls.Add(btnMax);
                        break;
                    case BoxButton.Minum:
                        left -= 30;
                        CefImageButton btnMin = new CefImageButton()
                        {
                            BackgroundImage = Resources.dialog_min_normal,
                            NormalImage = Resources.dialog_min_normal,
                            HoverImage = Resources.dialog_min_hover,
                            ClickImage = Resources.dialog_min_pressed,
                            Anchor = AnchorStyles.Top | AnchorStyles.Right,
                            Size = new Size(30, 30),
                            Location = new Point(left, 0),
                        };
                        btnMin.Click += BtnMin_Click;
                        Controls.Add(btnMin);
                        break;
                    case BoxButton.Setting:
                        left -= 30;
                        CefImageButton btnSetting = new CefImageButton()
                        {
                            BackgroundImage = Resources.dialog_setting_normal,
                            NormalImage = Resources.dialog_setting_normal,
                            HoverImage = Resources.dialog_setting_hover,
                            ClickImage = Resources.dialog_setting_pressed,
                            Anchor = AnchorStyles.Top | AnchorStyles.Right,
                            Size = new Size(30, 30),
                            Location = new Point(left, 0),
                        };
                        btnSetting.Click += BtnSetting_Click;
                        Controls.Add(btnSetting);
                        break;
                    // Values without a case add no button and take no space.
                    default:
                        break;
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Each private handler only forwards to a virtual hook, so a subclass changes a button by
        /// overriding the hook.
        /// </summary>
        private void BtnSetting_Click(object sender, EventArgs e)
        {
            BtnSettingClick(sender, e);
        }

        protected virtual void BtnSettingClick(object sender, EventArgs e)
        {

        }

        private void BtnMin_Click(object sender, EventArgs e)
        {
            BtnMinClick(sender, e);
        }

        protected virtual void BtnMinClick(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Minimized;
            }
        }

        private void BtnMax_Click(object sender, EventArgs e)
        {
            BtnMaxClick(sender, e);
        }

        /// <summary>
        /// Toggles between maximized and normal; the maximized bounds come from WmGetMinMaxInfo.
        /// </summary>
        protected virtual void BtnMaxClick(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            BtnCloseClick(sender, e);
        }

        protected virtual void BtnCloseClick(object sender, EventArgs e)
        {
            Close();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Strokes a 1-pixel gray pen along the path that PathHelper.SetPath builds for the
            // full form size; the pen and path are disposed after each paint.
            using (Pen pen = new Pen(Color.Gray, 1))
            using (GraphicsPath path = PathHelper.SetPath(Point.Empty, Width, Height))
            {
                e.Graphics.DrawPath(pen, path);
            }
        }
        #region "拉伸窗体需要使用"
        /// <summary>
        /// 窗体边框大小
        /// </summary>
        private int BorderWidth = 2;
        /// <summary>
        /// 调整窗体大小和控件是否支持放大缩小
        /// </summary>
        public bool SupportResize = true;

        #endregion
        /// <summary>
        /// 处理窗体最大化时 任务栏覆盖问题
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {

            // Messages without a case go to the default handler. NCCALCSIZE and NCPAINT are
            // swallowed, so the default non-client sizing and painting never run.
            switch (m.Msg)
            {
                case (int)Win32Api.WM.NCHITTEST:
                    WmNcHitTest(ref m);
                    break;
                case (int)Win32Api.WM.GETMINMAXINFO:
                    WmGetMinMaxInfo(ref m);
                    break;
                case (int)Win32Api.WM.WINDOWPOSCHANGING:
                    //拦截不想处理的消息处理（解决窗体闪烁问题）
                    posChanged = true;
                    // Any CreateParams read made while the base handler runs sees posChanged set;
                    // the flag is cleared right after.
                    base.WndProc(ref m);
                    posChanged = false;
                    break;
                case (int)Win32Api.WM.NCACTIVATE:
                    //去除Active样式，在这里直接返回，不调用BaseWndProc 就不会绘制默认蓝色样式
                    WmNcActive(ref m);
                    break;
                case (int)Win32Api.WM.NCCALCSIZE:
                    break;
                case (int)Win32Api.WM.NCPAINT:
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// 处理最大化空白问题
        /// </summary>
        /// <param name="m"></param>
        private void WmGetMinMaxInfo(ref Message m)
        {
            // Copies the system's MINMAXINFO out of LParam; the edited copy is written back at the
            // end so Windows sees the changes.
            MINMAXINFO mmi = (MINMAXINFO)Marshal.PtrToStructure(m.LParam, typeof(MINMAXINFO));
            // An explicit MaximumSize wins; otherwise the limits come from the working area of the
            // monitor the form is on.
            if (MaximumSize != Size.Empty)
            {
                mmi.maxTrackSize = MaximumSize;
            }
            else
            {
                Rectangle workingRect = Screen.GetWorkingArea(this);//正在使用的屏幕 工作区大小
                // The system takes the position relative to the monitor and adds its offset itself.
                Rectangle screenRect = Screen.GetBounds(this);
                // The form shifts left by BorderWidth and grows by it on both sides and at the
                // bottom, which pushes the outline off-screen. For example, a monitor at (0,0)
                // with a 1920x1040 working area gives position (-2,0) and track size 1924x1042.
                mmi.maxPosition = new Point(workingRect.X - screenRect.X - BorderWidth, workingRect.Y - screenRect.Y);
                mmi.maxTrackSize = new Size(workingRect.Width + BorderWidth * 2, workingRect.Height + BorderWidth);
            }

            if (MinimumSize != Size.Empty)
            {
                mmi.minTrackSize = MinimumSize;
            }
            Marshal.StructureToPtr(mmi, m.LParam, false);

        }
        private void WmNcActive(ref Message m)
        {
            if (m.WParam.ToInt32() == 1)
                mActive = true;
            else
                mActive = false;

            // A nonzero result lets the activation change proceed.
            m.Result = new IntPtr(1);

            Invalidate();//重绘
        }

        /// <summary>
        /// 拉伸窗口大小时  调整方向
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private bool WmNcHitTest(ref Message m)
        {
            // Default hit-testing runs first, so m.Result keeps the normal answer wherever the
            // code below leaves it alone.
            base.WndProc(ref m);
            if (SupportResize)
            {
                // Resize grips are off when the window touches the top or left screen edge, or its
                // right edge reaches the primary screen's width. A form maximized at x=-2 by
                // WmGetMinMaxInfo falls in this case.
                if (Top <= 0 || Left <= 0)
                {
                    return false;
                }
                if (Right >= Screen.PrimaryScreen.Bounds.Width)
                {
                    return false;
                }

                // LParam holds screen coordinates in its low and high words, so they are converted
                // to client coordinates first.
                Point vPoint = new Point(Win32Api.LoWord(m.LParam), Win32Api.HiWord(m.LParam));
                vPoint = PointToClient(vPoint);
                // Grips are 12 pixels deep (BorderWidth + 10), and corners are tested before
                // edges. In a 392x128 client area, point (5,120) has X ≤ 12 and Y ≥ 116, so it
                // gives HTBOTTOMLEFT. A point outside every grip keeps the default result.
                if (vPoint.X <= BorderWidth + 10)
                {
                    if (vPoint.Y <= BorderWidth + 10)
                    {
                        m.Result = (IntPtr)HitTest.HTTOPLEFT;
                    }
                    else if (vPoint.Y >= ClientSize.Height - (BorderWidth + 10))
                    {
                        m.Result = (IntPtr)HitTest.HTBOTTOMLEFT;
                    }
                    else
                    {
                        m.Result = (IntPtr)HitTest.HTLEFT;
                    }
                }
                else if (vPoint.X >= ClientSize.Width - (BorderWidth + 10))
                {
                    if (vPoint.Y <= BorderWidth + 10)
                    {
                        m.Result = (IntPtr)HitTest.HTTOPRIGHT;
                    }
                    else if (vPoint.Y >= ClientSize.Height - (BorderWidth + 10))
                    {
                        m.Result = (IntPtr)HitTest.HTBOTTOMRIGHT;
                    }
                    else
                    {
                        m.Result = (IntPtr)HitTest.HTRIGHT;
                    }
                }
                else if (vPoint.Y <= BorderWidth + 10)
                {
                    m.Result = (IntPtr)HitTest.HTTOP;
                }
                else if (vPoint.Y >= ClientSize.Height - (BorderWidth + 10))
                {
                    m.Result = (IntPtr)HitTest.HTBOTTOM;
                }

                return true;
            }
            else
            {
                return false;
            }

        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Bits change only outside the designer. The 0xC0000 mask equals the 0x40000 and
                // 0x80000 bits set above, so during a position change those bits and the 0x101
                // extended bits are removed.
                if (!DesignMode)
                {
                    cp.Style |= 0x40000;
                    if (ControlBox)
                    {
                        cp.Style |= 0x80000;
                    }
                    //最小化按钮
                    if (MinimizeBox)
                    {
                        cp.Style |= 0x20000;
                    }
                    if (!MaximizeBox)
                    {
                        cp.Style &= ~0x10000;
                    }
                    if (posChanged)
                    {
                        cp.Style &= ~0xC0000;
                        cp.ExStyle &= (~0x00000101);
                    }
                }
                return cp;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// No border, so every piece of window chrome comes from the code above.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 261);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "BaseForm";
            this.Text = "BaseForm";
            this.ResumeLayout(false);
        }
    }
}
