using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Brivato.Erp.AIO7CefSetup;

namespace SetupExample
{
    /// <summary>
    /// The host's part: a setup window with a folder picker, a progress bar and an install button.
    /// </summary>
    public class SetupWindow : BaseForm
    {
        private readonly FolderSelector folder = new FolderSelector { Location = new Point(20, 60) };
        private readonly InstallProgress progress = new InstallProgress { Location = new Point(20, 120) };

        public SetupWindow()
        {
            ClientSize = new Size(500, 220);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "安装";
            Label title = new Label { Text = Text, AutoSize = true, Location = new Point(13, 8), Font = new Font(Font.FontFamily, 12F) };
            Button install = new Button { Text = "立即安装", Location = new Point(20, 170), Size = new Size(100, 30) };
            install.Click += (sender, e) => new Thread(Install) { IsBackground = true }.Start();
            Controls.AddRange(new Control[] { title, folder, progress, install });
            BoxButtons = new BoxButton[] { BoxButton.Close, BoxButton.Minum, BoxButton.Setting };
            DragControls = new Control[] { title };
        }

        private void Install()
        {
            string path = folder.SelectedPath;
            for (int percent = 0; percent <= 100; percent++)
            {
                progress.SetProgress(percent, "正在安装到 " + path + " " + percent + "%");
                Thread.Sleep(50);
            }
        }

        protected override void BtnCloseClick(object sender, EventArgs e)
        {
            if (new MessageForm("退出", "确定要退出安装吗？").ShowDialog(this) == DialogResult.OK)
            {
                base.BtnCloseClick(sender, e);
            }
        }

        protected override void BtnSettingClick(object sender, EventArgs e)
        {
            new MessageForm("设置", "安装目录：" + folder.SelectedPath).ShowDialog(this);
        }

        [STAThread]
        private static void Main()
        {
            Application.Run(new SetupWindow());
        }
    }
}
