using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Brivato.Erp.AIO7CefSetup.Tests
{
    public class CefImageButtonTests
    {
        [Fact]
        public void CloseButtonSwapsImagesWithTheMouse()
        {
            TestForm form = new TestForm { BoxButtons = new[] { BoxButton.Close } };
            form.RaiseLoad();
            CefImageButton close = form.Controls.OfType<CefImageButton>().Single();

            Ui.Raise(close, "OnMouseEnter", EventArgs.Empty);
            Assert.Same(close.HoverImage, close.BackgroundImage);
            Ui.Raise(close, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Same(close.ClickImage, close.BackgroundImage);
            Ui.Raise(close, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Same(close.HoverImage, close.BackgroundImage);
            Ui.Raise(close, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(close.NormalImage, close.BackgroundImage);
        }

        [Fact]
        public void FolderButtonPaintsItsStateColours()
        {
            using (Form host = new Form())
            {
                FolderSelector selector = new FolderSelector();
                host.Controls.Add(selector);
                host.Show();
                CefImageButton button = selector.Controls.OfType<CefImageButton>().Single();

                Assert.Equal(Color.White.ToArgb(), Ui.Pixel(button, 3, 3));
                Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(Color.FromArgb(245, 248, 250).ToArgb(), Ui.Pixel(button, 3, 3));
                Ui.Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 3, 3, 0));
                Assert.Equal(Color.FromArgb(235, 238, 240).ToArgb(), Ui.Pixel(button, 3, 3));
                Assert.Equal(Color.FromArgb(213, 213, 213).ToArgb(), Ui.Pixel(button, 0, 0));
            }
        }

        [Fact]
        public void SelectedPathIsTheTextAsTyped()
        {
            FolderSelector selector = new FolderSelector();
            TextBox text = selector.Controls.OfType<TextBox>().Single();
            Assert.Equal("C:\\Brivato\\AIO7", selector.SelectedPath);
            text.Text = "D:\\Apps";
            Assert.Equal("D:\\Apps", selector.SelectedPath);
            text.Text = "";
            Assert.Equal("", selector.SelectedPath);
        }
    }
}
