using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Brivato.Erp.AIO7CefSetup.Tests
{
    public class InstallProgressTests
    {
        private static readonly int Track = Color.FromArgb(220, 225, 230).ToArgb();

        private static void WithProgress(Action<InstallProgress, ProgressBarEx, Label> test)
        {
            using (Form host = new Form())
            {
                InstallProgress progress = new InstallProgress();
                host.Controls.Add(progress);
                host.Show();
                Application.DoEvents();
                test(progress, (ProgressBarEx)progress.Controls["progressBar"], progress.Controls.OfType<Label>().Single());
            }
        }

        [Fact]
        public void SetProgressPaintsAtOnceOnTheUiThreadAndInOrderFromAWorker()
        {
            WithProgress((progress, bar, label) =>
            {
                progress.SetProgress(40, "正在安装 40%");
                Assert.Equal("正在安装 40%", label.Text);
                int edge = bar.Width * 40 / 100;
                Assert.Equal(Color.FromArgb(70, 170, 238).ToArgb(), Ui.Pixel(bar, edge - 2, 5));
                Assert.Equal(Track, Ui.Pixel(bar, edge + 2, 5));

                Thread worker = new Thread(() =>
                {
                    progress.SetProgress(60, "a");
                    progress.SetProgress(70, "b");
                });
                worker.Start();
                worker.Join();
                Assert.Equal(40, bar.Value);
                Application.DoEvents();
                Assert.Equal(70, bar.Value);
                Assert.Equal("b", label.Text);
            });
        }

        [Fact]
        public void BgColorRecoloursTheFilledPart()
        {
            WithProgress((progress, bar, label) =>
            {
                progress.SetProgress(50, "");
                progress.BgColor = Color.Red;
                Assert.Equal(Color.Red.ToArgb(), Ui.Pixel(bar, 2, 5));
                Assert.Equal(Track, Ui.Pixel(bar, bar.Width - 2, 5));
            });
        }
    }
}
