using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Brivato.Erp.AIO7CefSetup.Tests
{
    public class MessageFormTests
    {
        [Fact]
        public void ButtonsSetDialogResultAndTitleShows()
        {
            using (MessageForm form = new MessageForm("退出", "确定要退出安装吗？"))
            {
                form.Show();
                Application.DoEvents();
                Assert.Contains(form.Controls.OfType<Label>(), l => l.Text == "退出");

                form.Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                form.Controls.OfType<Button>().Single(b => b.Text == "取消").PerformClick();
                Assert.Equal(DialogResult.Cancel, form.DialogResult);

                form.DialogResult = DialogResult.None;
                Ui.Raise(form.Controls.OfType<CefImageButton>().Single(), "OnClick", EventArgs.Empty);
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
            }
        }
    }
}
