/*
 * Pairs a borderless path text box with a button that opens the standard folder browser, and draws
 * a light gray outline around both. The browser starts at the current text and writes back only on
 * OK. SelectedPath reads the text box, so typed edits count as well.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Brivato.Erp.AIO7CefSetup
{
    public class FolderSelector : UserControl
    {
        private IContainer components;
        private Label lbTextContainer;
        private CefImageButton btnChange;
        private TextBox txtPath;
        public FolderSelector()
        {
            InitializeComponent();
        }
        public string SelectedPath
        {
            get
            {
                return txtPath.Text;
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.FromArgb(204, 204, 204), 1))
            using (GraphicsPath path = PathHelper.SetPath(Point.Empty, Width, Height))
            {
                e.Graphics.DrawPath(pen, path);
            }
        }
        private void btnChange_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
            {
                // An empty or nonexistent path is simply handed to the dialog as its starting
                // point.
                folderDialog.SelectedPath = txtPath.Text;
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    txtPath.Text = folderDialog.SelectedPath;
                }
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
            this.lbTextContainer = new Label();
            this.txtPath = new TextBox();
            this.btnChange = new CefImageButton();
            ((ISupportInitialize)(this.btnChange)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTextContainer
            // 
            this.lbTextContainer.BackColor = Color.Transparent;
            this.lbTextContainer.Dock = DockStyle.Fill;
            this.lbTextContainer.Location = new Point(0, 0);
            this.lbTextContainer.Name = "lbTextContainer";
            this.lbTextContainer.Size = new Size(323, 40);
            this.lbTextContainer.TabIndex = 1;
            // 
            // txtPath
            // 
            this.txtPath.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPath.BackColor = Color.White;
            this.txtPath.BorderStyle = BorderStyle.None;
            this.txtPath.Font = new Font("微软雅黑", 9.75F);
            this.txtPath.Location = new Point(9, 11);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(236, 18);
            this.txtPath.TabIndex = 3;
            this.txtPath.Text = "C:\\Brivato\\AIO7";
            // 
            // btnChange
            // 
            this.btnChange.BackColor = Color.Transparent;
            this.btnChange.BorderColor = Color.FromArgb(213, 213, 213);
            this.btnChange.ClickColor = Color.FromArgb(235, 238, 240);
            this.btnChange.ClickImage = null;
            this.btnChange.Content = "更改目录";
            this.btnChange.Cursor = Cursors.Hand;
            this.btnChange.Dock = DockStyle.Right;
            this.btnChange.HasBorder = true;
            this.btnChange.HoverColor = Color.FromArgb(245, 248, 250);
            this.btnChange.HoverImage = null;
            this.btnChange.Location = new Point(253, 0);
            this.btnChange.Name = "btnChange";
            this.btnChange.NormalColor = Color.White;
            this.btnChange.NormalImage = null;
            this.btnChange.Size = new Size(70, 40);
            this.btnChange.TabIndex = 2;
            this.btnChange.TabStop = false;
            this.btnChange.TextFont = new Font("微软雅黑", 10F);
            this.btnChange.Click += new EventHandler(this.btnChange_Click);
            // 
            // FolderSelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.lbTextContainer);
            this.Name = "FolderSelector";
            this.Size = new Size(323, 40);
            ((ISupportInitialize)(this.btnChange)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
