using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace Brivato.Erp.AIO7CefSetup.Tests
{
    internal class TestForm : BaseForm
    {
        public bool SettingClicked;

        // Load without a native window: under Xvfb no window manager carries out a minimize or
        // maximize, so only an unshown form keeps the state that BaseForm sets.
        public void RaiseLoad()
        {
            OnLoad(EventArgs.Empty);
        }

        public Message Send(int msg, IntPtr wParam, IntPtr lParam)
        {
            Message m = Message.Create(IntPtr.Zero, msg, wParam, lParam);
            WndProc(ref m);
            return m;
        }

        protected override void BtnSettingClick(object sender, EventArgs e)
        {
            SettingClicked = true;
        }
    }

    public class BaseFormTests
    {
        private static TestForm Shown()
        {
            TestForm form = new TestForm { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100) };
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void DefaultBoxButtonsArePlacedRightToLeftAndAct()
        {
            TestForm form = new TestForm();
            form.RaiseLoad();
            CefImageButton[] buttons = form.Controls.OfType<CefImageButton>().ToArray();
            Assert.Equal(new[] { form.Width - 32, form.Width - 62, form.Width - 92 }, buttons.Select(b => b.Left));

            Ui.Raise(buttons[1], "OnClick", EventArgs.Empty);
            Assert.Equal(FormWindowState.Maximized, form.WindowState);
            Ui.Raise(buttons[1], "OnClick", EventArgs.Empty);
            Assert.Equal(FormWindowState.Normal, form.WindowState);
            Ui.Raise(buttons[2], "OnClick", EventArgs.Empty);
            Assert.Equal(FormWindowState.Minimized, form.WindowState);
            Ui.Raise(buttons[0], "OnClick", EventArgs.Empty);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SettingButtonReachesBtnSettingClick()
        {
            TestForm form = new TestForm { BoxButtons = new[] { BoxButton.Setting } };
            form.RaiseLoad();
            CefImageButton setting = form.Controls.OfType<CefImageButton>().Single();
            Assert.Equal(form.Width - 32, setting.Left);
            Ui.Raise(setting, "OnClick", EventArgs.Empty);
            Assert.True(form.SettingClicked);
        }

        [Fact]
        public void OutlineIsGrayWithBackColorInside()
        {
            using (TestForm form = Shown())
            {
                int gray = Color.Gray.ToArgb();
                Assert.Equal(gray, Ui.Pixel(form, 0, 0));
                Assert.Equal(gray, Ui.Pixel(form, form.Width - 1, form.Height - 1));
                Assert.Equal(form.BackColor.ToArgb(), Ui.Pixel(form, 1, 1));
            }
        }

        private static HitTest? Hit(TestForm form, int x, int y)
        {
            Point screen = form.PointToScreen(new Point(x, y));
            Message m = form.Send((int)Win32Api.WM.NCHITTEST, IntPtr.Zero, (IntPtr)((screen.Y << 16) | (screen.X & 0xFFFF)));
            HitTest hit = (HitTest)(int)m.Result;
            return Enum.IsDefined(typeof(HitTest), hit) ? hit : (HitTest?)null;
        }

        [Fact]
        public void NcHitTestGivesResizeZones()
        {
            using (TestForm form = Shown())
            {
                int w = form.ClientSize.Width, h = form.ClientSize.Height;
                Assert.Equal(HitTest.HTTOPLEFT, Hit(form, 12, 12));
                Assert.Equal(HitTest.HTBOTTOMLEFT, Hit(form, 5, h - 12));
                Assert.Equal(HitTest.HTLEFT, Hit(form, 12, h / 2));
                Assert.Null(Hit(form, 13, h / 2));
                Assert.Equal(HitTest.HTTOPRIGHT, Hit(form, w - 12, 5));
                Assert.Equal(HitTest.HTBOTTOMRIGHT, Hit(form, w - 5, h - 5));
                Assert.Equal(HitTest.HTRIGHT, Hit(form, w - 12, h / 2));
                Assert.Null(Hit(form, w - 13, h / 2));
                Assert.Equal(HitTest.HTTOP, Hit(form, w / 2, 12));
                Assert.Equal(HitTest.HTBOTTOM, Hit(form, w / 2, h - 12));
                Assert.Null(Hit(form, w / 2, h - 13));

                form.SupportResize = false;
                Assert.Null(Hit(form, 5, h / 2));
                form.SupportResize = true;
                form.Left = 0;
                Application.DoEvents();
                Assert.Null(Hit(form, 5, h / 2));
            }
        }

        private static MINMAXINFO MinMax(TestForm form)
        {
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(MINMAXINFO)));
            try
            {
                Marshal.StructureToPtr(new MINMAXINFO(), p, false);
                form.Send((int)Win32Api.WM.GETMINMAXINFO, IntPtr.Zero, p);
                return (MINMAXINFO)Marshal.PtrToStructure(p, typeof(MINMAXINFO));
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
        }

        [Fact]
        public void MaximizeFillsWorkingAreaUnlessSizesAreSet()
        {
            using (TestForm form = new TestForm())
            {
                Rectangle work = Screen.GetWorkingArea(form);
                Rectangle screen = Screen.GetBounds(form);
                MINMAXINFO mmi = MinMax(form);
                Assert.Equal(new Point(work.X - screen.X - 2, work.Y - screen.Y), mmi.maxPosition);
                Assert.Equal(new Size(work.Width + 4, work.Height + 2), mmi.maxTrackSize);

                form.MaximumSize = new Size(600, 500);
                form.MinimumSize = new Size(200, 100);
                mmi = MinMax(form);
                Assert.Equal(new Size(600, 500), mmi.maxTrackSize);
                Assert.Equal(new Size(200, 100), mmi.minTrackSize);

                Assert.Equal((IntPtr)1, form.Send((int)Win32Api.WM.NCACTIVATE, (IntPtr)1, IntPtr.Zero).Result);
            }
        }
    }
}
