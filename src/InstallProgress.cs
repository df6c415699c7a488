/*
 * Wraps a thin progress bar above a centered status label for reporting install progress. Init
 * applies the bar's height, colors and 0–100 range on load. SetProgress may be called from any
 * thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivato.Erp.AIO7CefSetup
{
    public class InstallProgress : UserControl
    {
        private IContainer components;
        private ProgressBarEx progressBarEx1;
        private ProgressBarEx progressBar;
        private Label lbProgressDesc;
        private Color bgColor = Color.FromArgb(70, 170, 238);
        public InstallProgress()
        {
            InitializeComponent();
        }

        [Description("进度条颜色"), Browsable(true)]
        public Color BgColor
        {
            get { return bgColor; }
            // Pushes the color to the bar immediately and repaints it, so changes after load show
            // at once.
            set
            {
                bgColor = value;
                progressBar.BgColor = value;
                progressBar.Invalidate();
            }

        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Init();
        }
        private void Init()
        {
            progressBar.Height = 10;
            progressBar.BackColor = Color.FromArgb(220, 225, 230);
            progressBar.BgColor = bgColor;
            progressBar.Maximum = 100;

            lbProgressDesc.Font = this.Font;
            lbProgressDesc.ForeColor = this.ForeColor;
        }
        public void SetProgress(int percent, string desc)
        {

            // Calls from a worker thread are queued onto the UI thread with BeginInvoke and return
            // without waiting for the update. Percent should stay within the 0–100 range set in
            // Init.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    progressBar.Value = percent;
                    lbProgressDesc.Text = desc;
                }));
            }
            else
            {
                progressBar.Value = percent;
                lbProgressDesc.Text = desc;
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

        private void InitializeComponent()
        {
            this.progressBarEx1 = new ProgressBarEx();
            this.progressBar = new ProgressBarEx();
            this.lbProgressDesc = new Label();
            this.SuspendLayout();
            // 
            // progressBarEx1
            // 
            this.progressBarEx1.BgColor = Color.Empty;
            this.progressBarEx1.Location = new Point(106, 3);
            this.progressBarEx1.Name = "progressBarEx1";
            this.progressBarEx1.Size = new Size(100, 23);
            this.progressBarEx1.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.BgColor = Color.Empty;
            this.progressBar.Dock = DockStyle.Top;
            this.progressBar.Location = new Point(1, 1);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(381, 10);
            this.progressBar.TabIndex = 1;
            // 
            // lbProgressDesc
            // 
            this.lbProgressDesc.Dock = DockStyle.Fill;
            this.lbProgressDesc.Location = new Point(1, 11);
            this.lbProgressDesc.Name = "lbProgressDesc";
            this.lbProgressDesc.Size = new Size(381, 27);
            this.lbProgressDesc.TabIndex = 2;
            this.lbProgressDesc.Text = "正在安装";
            this.lbProgressDesc.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // InstallProgress
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lbProgressDesc);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.progressBarEx1);
            this.Name = "InstallProgress";
            this.Padding = new Padding(1);
            this.Size = new Size(383, 39);
            this.ResumeLayout(false);
        }
    }
}
