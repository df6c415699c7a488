/*
 * Shows a small modal confirmation dialog on top of BaseForm: a blue title, message text painted
 * directly onto the form, and OK and Cancel buttons. Every way out only sets DialogResult, which
 * ends a ShowDialog call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivato.Erp.AIO7CefSetup
{
    public class MessageForm : BaseForm
    {
        private string content;
        private IContainer components;
        private Label lbTitle;
        private Button btnCancel;
        private Button btnEnter;
        private Font font = new Font("微软雅黑", 10F);
        public MessageForm()
        {
            InitializeComponent();
        }
        public MessageForm(string title, string content)
        {
            // InitializeComponent sets three box buttons, and the lines below replace them with
            // close only, so just the two-argument constructor gets the reduced set.
            InitializeComponent();
            SupportResize = false;
            DragControls = new Control[] { this, lbTitle };
            BoxButtons = new BoxButton[] { BoxButton.Close };

            Text = title;
            this.lbTitle.Text = title;
            this.btnEnter.Click += BtnEnter_Click;
            this.btnCancel.Click += BtnCancel_Click;

            this.content = content;
            ShowInTaskbar = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The text is clipped to a fixed 300x40 box at (40,40), so longer messages are cut
            // off.
            e.Graphics.DrawString(content, font, Brushes.Black, new RectangleF(40, 40, 300, 40));
        }

        /// <summary>
        /// Closing through the corner button counts as Cancel instead of plain Close.
        /// </summary>
        protected override void BtnCloseClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void BtnEnter_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The form owns the message font, so it is released with the form.
                font.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbTitle = new Label();
            this.btnCancel = new Button();
            this.btnEnter = new Button();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = Color.Transparent;
            this.lbTitle.Font = new Font("微软雅黑", 12F);
            this.lbTitle.ForeColor = Color.FromArgb(70, 170, 238);
            this.lbTitle.Location = new Point(13, 8);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(0, 21);
            this.lbTitle.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnCancel.BackColor = Color.FromArgb(66, 173, 239);
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = Color.FromArgb(66, 165, 231);
            this.btnCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(74, 189, 255);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 9F);
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(233, 93);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(67, 27);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnEnter
            // 
            this.btnEnter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnEnter.BackColor = Color.FromArgb(66, 173, 239);
            this.btnEnter.Cursor = Cursors.Hand;
            this.btnEnter.FlatAppearance.BorderSize = 0;
            this.btnEnter.FlatAppearance.MouseDownBackColor = Color.FromArgb(66, 165, 231);
            this.btnEnter.FlatAppearance.MouseOverBackColor = Color.FromArgb(74, 189, 255);
            this.btnEnter.FlatStyle = FlatStyle.Flat;
            this.btnEnter.Font = new Font("微软雅黑", 9F);
            this.btnEnter.ForeColor = Color.White;
            this.btnEnter.Location = new Point(310, 93);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new Size(67, 27);
            this.btnEnter.TabIndex = 16;
            this.btnEnter.Text = "确定";
            this.btnEnter.UseVisualStyleBackColor = false;
            // 
            // MessageForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.BoxButtons = new BoxButton[] {
                BoxButton.Close,
                BoxButton.Maxium,
                BoxButton.Minum};
            this.ClientSize = new Size(392, 128);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.lbTitle);
            this.Name = "MessageForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
